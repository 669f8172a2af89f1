/*
 * Queries the connectivity state of the hearing instrument on the side given as a raw byte.
 */
namespace SOLDAFEN.Core
{
  public class GetHIConnectivityStatusCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "CONNHI=*";
    public static string RESPONSE_PREFIX = "CONNHI=";
    private byte HISide;

    public GetHIConnectivityStatusCommand(byte side)
    {
      this.HISide = side;
    }

    public override string GetCommandString()
    {
      // No separator comes before the side, so side 1 produces "RC+GETCONNHI1".
      return "RC+GETCONNHI" + HISide;
    }
  }
}
