/*
 * Stores left and right flags and a command id given as int but kept as byte, so in an unchecked
 * context values above 255 keep only their low eight bits, e.g. 260 becomes 4.
 */
namespace SOLDAFEN.Core
{
    public class RequestUserControlValueCommand : BaseCommand
    {
        private bool leftHI;
        private bool rightHI;
        private byte commandID;

        public RequestUserControlValueCommand(bool leftHI, bool rightHI, int commandID)
        {
            this.leftHI = leftHI;
            this.rightHI = rightHI;
            this.commandID = (byte) commandID;
        }

        public override string GetCommandString()
        {
            return "";
        }
    }
}
