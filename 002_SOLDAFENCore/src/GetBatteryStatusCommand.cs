/*
 * Requests battery status. COMMAND_PATTERN is public, so the same "RC+GETBATT" text can be
 * referenced outside this class.
 */
namespace SOLDAFEN.Core
{
    public class GetBatteryStatusCommand : BaseCommand
    {
        public static string RESPONSE_PATTERN = "BATT=.*";
        public static string RESPONSE_PREFIX = "BATT=";
        public static string COMMAND_PATTERN = "RC+GETBATT";

        public GetBatteryStatusCommand()
        {
        }

        public override string GetCommandString()
        {
            return COMMAND_PATTERN;
        }

    }
}
