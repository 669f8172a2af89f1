/*
 * Requests the current audio source with "RC+GETSRC"; replies are expected to begin with "SRC=".
 */
namespace SOLDAFEN.Core
{
    public class GetAudioSourceCommand : BaseCommand
    {
        public static string RESPONSE_PATTERN = "SRC=*";
        public static string RESPONSE_PREFIX = "SRC=";

        public GetAudioSourceCommand()
        {
        }

        public override string GetCommandString()
        {
            return "RC+GETSRC";
        }
    }
}
