/*
 * Requests the hardware version with the public COMMAND_PATTERN text "RC+HW".
 */
using Common.Core;

namespace SOLDAFEN.Core
{
	public class GetDeviceHWVersionCommand : BaseCommand
	{
    public static string RESPONSE_PATTERN = "HW=.*";
    public static string RESPONSE_PREFIX = "HW=";
    public static string COMMAND_PATTERN = "RC+HW";

		public GetDeviceHWVersionCommand ()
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
