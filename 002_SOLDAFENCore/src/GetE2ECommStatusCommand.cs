/*
 * Asks for the E2E communication state; PeriodicStatusRequest sends it before each non-telecoil
 * status poll.
 */
namespace SOLDAFEN.Core
{
  public class GetE2ECommStatusCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "E2E=*";
    public static string RESPONSE_PREFIX = "E2E=";

    public GetE2ECommStatusCommand()
    {
    }

    public override string GetCommandString()
    {
      return "RC+GETE2E";
    }
  }
}
