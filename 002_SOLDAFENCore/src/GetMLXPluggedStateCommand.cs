/*
 * Queries the MLX plugged state with "RC+GETMLX", expecting an "MLX=" reply, under the default
 * timeout.
 */
namespace SOLDAFEN.Core
{
  public class GetMLXPluggedStateCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "MLX=*";
    public static string RESPONSE_PREFIX = "MLX=";

    public GetMLXPluggedStateCommand()
    {
    }

    public override string GetCommandString()
    {
      return "RC+GETMLX";
    }

  }
}
