/*
 * Queries the LYRD plugged state with "RC+GETLYRD", expecting a "LYRD=" reply within 8000 ms
 * rather than 2000.
 */
namespace SOLDAFEN.Core
{
  public class GetLYRDPluggedStateCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "LYRD=*";
    public static string RESPONSE_PREFIX = "LYRD=";

    public GetLYRDPluggedStateCommand()
    {
      WaitInMilisecond = 8000;
    }

    public override string GetCommandString()
    {
      return "RC+GETLYRD";
    }
  }
}
