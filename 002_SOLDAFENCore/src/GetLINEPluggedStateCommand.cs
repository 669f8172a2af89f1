/*
 * Queries the LINE plugged state with "RC+GETLINE", expecting a "LINE=" reply, under the default
 * timeout.
 */
namespace SOLDAFEN.Core
{
  public class GetLINEPluggedStateCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "LINE=*";
    public static string RESPONSE_PREFIX = "LINE=";

    public GetLINEPluggedStateCommand()
    {
    }

    public override string GetCommandString()
    {
      return "RC+GETLINE";
    }

  }
}
