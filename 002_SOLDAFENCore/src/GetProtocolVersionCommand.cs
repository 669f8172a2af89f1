using Common.Core;

namespace SOLDAFEN.Core
{
	/// <summary>
	/// Uses the longer 8000 ms wait that the other identity queries also use.
	/// </summary>
	public class GetProtocolVersionCommand : BaseCommand
	{
    public static string RESPONSE_PATTERN = "PROT=.*";
    public static string RESPONSE_PREFIX = "PROT=";
    public static string COMMAND_PATTERN = "RC+PROT";

		public GetProtocolVersionCommand ()
		{
      this.WaitInMilisecond = 8000;
		}

		public override string GetCommandString()
		{
      return COMMAND_PATTERN;
		}
	}
}
