/*
 * Builds RC+SETSRC= text from the source's numeric value with a 0 before it, appends a comma and
 * the address only when one is given, and sets the inherited wait to 15000.
 */
namespace SOLDAFEN.Core
{
    public class SetAudioSourceCommand : BaseCommand
    {
        public EnumSource Source { get; private set; }

        private string address = "";

        public static string RESPONSE_PATTERN = "SRC=*";
        public static string RESPONSE_PREFIX = "SRC=";

        
        public SetAudioSourceCommand(EnumSource source, string address = "")
        {
            this.Source = source;
            this.address = address;
            WaitInMilisecond = 15000;
        }

        public override string GetCommandString()
        {
            // A null or empty address takes the short form: source 2 gives RC+SETSRC=02, and with
            // address AB it gives RC+SETSRC=02,AB.
            if (this.address != null && this.address.Length > 0)
            {
                return "RC+SETSRC=0" + (int) Source + ","+address;
            }
            else
            {
                return "RC+SETSRC=0" + (int) Source;
            }
        }
    }
}
