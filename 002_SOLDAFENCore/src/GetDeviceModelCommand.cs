/*
 * Requests the device model with "RC+MODEL", waiting up to 8000 ms instead of the 2000 ms default.
 */
namespace SOLDAFEN.Core
{
  public class GetDeviceModelCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "MODEL=*";
    public static string RESPONSE_PREFIX = "MODEL=";

    public GetDeviceModelCommand()
    {
      WaitInMilisecond = 8000;
    }

    public override string GetCommandString()
    {
      return "RC+MODEL";
    }
  }
}
