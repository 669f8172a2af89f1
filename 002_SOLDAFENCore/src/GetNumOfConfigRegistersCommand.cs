/*
 * Asks how many configuration registers exist with "RC+GETNUMCFGREG", expecting a reply that
 * begins "NUMCFGREG=".
 */
namespace SOLDAFEN.Core
{
  public class GetNumOfConfigRegistersCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "NUMCFGREG=*";
    public static string RESPONSE_PREFIX = "NUMCFGREG=";

    public GetNumOfConfigRegistersCommand()
    {
    }

    public override string GetCommandString()
    {
      return "RC+GETNUMCFGREG";
    }
  }
}
