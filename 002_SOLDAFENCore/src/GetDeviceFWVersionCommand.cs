/*
 * Requests the firmware version with the public COMMAND_PATTERN text "RC+FW".
 */
namespace SOLDAFEN.Core
{
  public class GetDeviceFWVersionCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "FW=.*";
    public static string RESPONSE_PREFIX = "FW=";
    public static string COMMAND_PATTERN = "RC+FW";

    public GetDeviceFWVersionCommand()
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
