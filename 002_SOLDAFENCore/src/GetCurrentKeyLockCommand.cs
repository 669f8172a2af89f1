/*
 * Asks for the key-lock state with "RC+GETLOCK"; either a "LOCK=" or an "UNLOCK=" reply is
 * anticipated.
 */
namespace SOLDAFEN.Core
{
  public class GetCurrentKeyLockCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN1 = "LOCK=*";
    public static string RESPONSE_PATTERN2 = "UNLOCK=*";

    public GetCurrentKeyLockCommand()
    {
    }

    public override string GetCommandString()
    {
      return "RC+GETLOCK";
    }
  }
}
