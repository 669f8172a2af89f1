/*
 * Requests the software version with the public COMMAND_PATTERN text "RC+SW".
 */
using Common.Core;

namespace SOLDAFEN.Core
{
	public class GetDeviceSWVersionCommand : BaseCommand
	{
    public static string RESPONSE_PATTERN = "SW=.*";
    public static string RESPONSE_PREFIX = "SW=";
    public static string COMMAND_PATTERN = "RC+SW";

		public GetDeviceSWVersionCommand ()
		{
      // Allows 8000 ms for the reply instead of the 2000 ms default.
      WaitInMilisecond = 8000;
		}

		public override string GetCommandString()
		{
      return COMMAND_PATTERN;
		}
	}
}
