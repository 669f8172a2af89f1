/*
 * Appends the side byte as a decimal number to RC+UNPAIR, e.g. side 1 gives RC+UNPAIR1; both
 * RESPONSE_PATTERN and RESPONSE_PREFIX are plain UNPAIR.
 */
namespace SOLDAFEN.Core
{
    public class UnpairHICommand : BaseCommand
    {
        private byte HISide;

        public static string RESPONSE_PATTERN = "UNPAIR";
        public static string RESPONSE_PREFIX = "UNPAIR";
        
        public UnpairHICommand(byte side)
        {
            HISide = side;
        }

        public override string GetCommandString()
        {
            return "RC+UNPAIR" + HISide;
        }
    }
}
