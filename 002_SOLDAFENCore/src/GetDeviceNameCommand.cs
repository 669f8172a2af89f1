/*
 * Requests the device name with "RC+NAME", using the base defaults of one retry and a 2000 ms
 * wait.
 */
namespace SOLDAFEN.Core
{
  public class GetDeviceNameCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "NAME=*";
    public static string RESPONSE_PREFIX = "NAME=";

    public GetDeviceNameCommand()
    {
    }

    public override string GetCommandString()
    {
      return "RC+NAME";
    }
  }
}
