/*
 * Requests every configuration register for one side, with the default single retry and a 2000 ms
 * wait.
 */
using Common.Core;

namespace SOLDAFEN.Core
{
    public class GetAllConfigRegistersCommand : BaseCommand
    {
        public static string RESPONSE_PATTERN = "CFGREG=*";

        public static string RESPONSE_PREFIX = "CFGREG=";
        private EnumSide side;

        public GetAllConfigRegistersCommand(EnumSide side)
        {
            this.side = side;
            this.WaitInMilisecond = 2000;
        }

        public override string GetCommandString()
        {
            // The side is formatted through CommandUtils.ByteToHexString instead of being appended
            // in decimal.
            return "RC+GETALLCFGREG=" + CommandUtils.ByteToHexString((byte)side);
        }

        /// <summary>
        /// An alternative text without the side argument; this class never chooses between the two
        /// strings itself.
        /// </summary>
        public string GetDemoModeCommandString()
        {
            return "RC+GETALLCFGREG";
        }
    }
}
