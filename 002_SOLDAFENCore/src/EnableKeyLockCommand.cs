/*
 * Sends the text command "RC+LOCK"; the two public strings describe the expected reply that begins
 * "LOCK=".
 */
namespace SOLDAFEN.Core
{
    public class EnableKeyLockCommand : BaseCommand
    {
        public static string RESPONSE_PATTERN = "LOCK=*";
        public static string RESPONSE_PREFIX = "LOCK=";

        public EnableKeyLockCommand()
        {
        }

        public override string GetCommandString()
        {
            return "RC+LOCK";
        }
    }
}
