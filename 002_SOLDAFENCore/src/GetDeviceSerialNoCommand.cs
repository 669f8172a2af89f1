/*
 * Requests the serial number with the public COMMAND_PATTERN text "RC+SN".
 */
namespace SOLDAFEN.Core
{
  public class GetDeviceSerialNoCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "SN=*";
    public static string RESPONSE_PREFIX = "SN=";
    public static string COMMAND_PATTERN = "RC+SN";

    public GetDeviceSerialNoCommand()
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
