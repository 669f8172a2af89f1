/*
 * Requests the vendor with the public COMMAND_PATTERN text "RC+VEND".
 */
namespace SOLDAFEN.Core
{
  public class GetDeviceVendorCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "VEND=*";
    public static string RESPONSE_PREFIX = "VEND=";
    public static string COMMAND_PATTERN = "RC+VEND";

    public GetDeviceVendorCommand()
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
