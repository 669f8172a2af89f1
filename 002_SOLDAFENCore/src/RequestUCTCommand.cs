/*
 * Holds a left flag, a right flag and a request id for subclasses, each of which fixes the id
 * through this constructor.
 */
namespace SOLDAFEN.Core
{
    public class RequestUCTCommand : BaseCommand
    {
        protected bool leftHI;

        protected bool rightHI;

        /// <summary>
        /// The enum value is kept as a plain int, so subclasses read the raw number.
        /// </summary>
        protected int commandID;

        public RequestUCTCommand(bool leftHI, bool rightHI, EnumRequestUCTCommand commandID)
        {
            this.leftHI = leftHI;
            this.rightHI = rightHI;
            this.commandID = (int)commandID;
        }

        public override string GetCommandString()
        {
            return "";
        }
    }
}
