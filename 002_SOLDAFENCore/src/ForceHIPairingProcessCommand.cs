/*
 * Builds the command that forces hearing-instrument pairing for one side, storing the EnumSide as
 * a byte.
 */
using System;

namespace SOLDAFEN.Core
{
    public class ForceHIPairingProcessCommand : BaseCommand
    {
        public static string RESPONSE_PATTERN = "PAIRHI=*";
        public static string RESPONSE_PREFIX = "PAIRHI=";
        private Byte HISide;

        public ForceHIPairingProcessCommand(EnumSide side)
        {
            this.HISide = (Byte)side;
        }

        public override string GetCommandString()
        {
            // The byte is appended in decimal, so a side value of 2 yields "RC+PAIRHI=2".
            return "RC+PAIRHI=" + HISide;
        }
    }
}
