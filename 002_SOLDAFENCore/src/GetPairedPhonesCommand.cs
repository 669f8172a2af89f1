/*
 * Requests the address of one paired phone, chosen by an integer index.
 */
namespace SOLDAFEN.Core
{
  public class GetPairedPhonesCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "PHONEADDR=*";
    public static string RESPONSE_PREFIX = "PHONEADDR=";
    int number;

    public GetPairedPhonesCommand(int number)
    {
      this.number = number;
    }

    public override string GetCommandString()
    {
      // The index is appended in decimal without padding, so 2 gives "RC+PHONEADDR=2".
      return "RC+PHONEADDR=" + number;
    }
  }
}
