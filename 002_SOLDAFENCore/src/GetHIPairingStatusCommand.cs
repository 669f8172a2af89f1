/*
 * Queries pairing state with "RC+GETPAIRHI", setting ten retries and an 8000 ms wait instead of
 * the defaults.
 */
namespace SOLDAFEN.Core
{
	public class GetHIPairingStatusCommand : BaseCommand
	{
    public static string RESPONSE_PATTERN = "PAIRHI=*";
    public static string RESPONSE_PREFIX = "PAIRHI=";

		public GetHIPairingStatusCommand()
		{
      RetryCount = 10;
      WaitInMilisecond = 8000;
		}

		public override string GetCommandString()
		{
			return "RC+GETPAIRHI";
		}
	}
}
