/*
 * Builds RC+TRANSADDR= text from a 0, the transmitter number, a comma and the address, e.g.
 * transmitter 1 with address AB gives RC+TRANSADDR=01,AB; a null address is appended as empty
 * text.
 */
namespace SOLDAFEN.Core
{
    public class SetTekTransmittersAddrCommand : BaseCommand
    {
        private int transmitterNo;

        private string addr;

        public static string RESPONSE_PATTERN = "TRANSADDR=*";
        public static string RESPONSE_PREFIX = "TRANSADDR=";
        
        public SetTekTransmittersAddrCommand(int transmitterNo, string addr)
        {
            this.transmitterNo = transmitterNo;
            this.addr = addr;
        }

        public override string GetCommandString()
        {
            return "RC+TRANSADDR=0" + this.transmitterNo + "," + this.addr;
        }
    }
}
