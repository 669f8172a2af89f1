/*
 * Requests a transmitter address by number, waiting up to 8000 ms.
 */
using Common.Core;

namespace SOLDAFEN.Core
{
  public class GetTekTransmittersAddrCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "TRANSADDR=*";
    public static string RESPONSE_PREFIX = "TRANSADDR=";
    int transmitterNo;

    public GetTekTransmittersAddrCommand(int transmitterNo)
    {
      this.transmitterNo = transmitterNo;
      WaitInMilisecond = 8000;
    }

    public override string GetCommandString()
    {
      // A literal "0" precedes the number, so 1 gives "RC+TRANSADDR=01" but 12 gives
      // "RC+TRANSADDR=012".
      return "RC+TRANSADDR=0"+transmitterNo;
    }
  }
}
