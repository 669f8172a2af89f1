/*
 * Pairs a command error code with a command-sender result so both travel together as one value.
 */
namespace SOLDAFEN.Core
{
    public struct CommandSenderResponse
    {
        public EnumCommandError cmdError;
        public EnumCommandSenderResponse cmdSenderResponse;

        public CommandSenderResponse(EnumCommandSenderResponse resp,
            EnumCommandError err)
        {
            cmdError = err;
            cmdSenderResponse = resp;
        }
    }
}
