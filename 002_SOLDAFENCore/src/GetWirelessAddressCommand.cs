/*
 * Fixed-text command: GetCommandString returns RC+WLSADDR, and the constructor sets the inherited
 * WaitInMilisecond to 8000.
 */
namespace SOLDAFEN.Core
{
    public class GetWirelessAddressCommand : BaseCommand
    {
        /// <summary>
        /// Read as a regular expression, this matches the prefix followed by any text.
        /// </summary>
        public static string RESPONSE_PATTERN = "WLSADDR=.*";
        public static string RESPONSE_PREFIX = "WLSADDR=";

        public static string COMMAND_PATTERN = "RC+WLSADDR";
        
        public GetWirelessAddressCommand()
        {
            WaitInMilisecond = 8000;
        }
        
        public override string GetCommandString()
        {
            return COMMAND_PATTERN;
        }
    }
}
