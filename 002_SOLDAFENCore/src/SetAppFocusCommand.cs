/*
 * Sends the focus number as decimal text after RC+FOCUS=, e.g. focus 3 gives RC+FOCUS=3 and focus
 * -1 gives RC+FOCUS=-1.
 */
namespace SOLDAFEN.Core
{
    public class SetAppFocusCommand : BaseCommand
    {
        private int focus;

        public static string RESPONSE_PATTERN = "FOCUS=*";
        public static string RESPONSE_PREFIX = "FOCUS=";

        
        public SetAppFocusCommand(int focus)
        {
            this.focus = focus;
        }

        public override string GetCommandString()
        {
            return "RC+FOCUS=" + this.focus;
        }
    }
}
