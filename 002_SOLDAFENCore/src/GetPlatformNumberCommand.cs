using Common.Core;

namespace SOLDAFEN.Core
{
	/// <summary>
	/// Uses the longer 8000 ms wait that the other identity queries also use.
	/// </summary>
	public class GetPlatformNumberCommand : BaseCommand
	{
    public static string RESPONSE_PATTERN = "PLAT=*";
    public static string RESPONSE_PREFIX = "PLAT=";
    public static string COMMAND_PATTERN = "RC+PLAT";

		public GetPlatformNumberCommand ()
		{
      WaitInMilisecond = 8000;
		}

		public override string GetCommandString()
		{
      return COMMAND_PATTERN;
		}
	}
}
