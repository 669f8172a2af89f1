/*
 * Reads one configuration register of one side as text, comma-separating the side and the register
 * number.
 */
using SOLDAFEN.Core;
using System;
using Common.Core;

namespace SOLDAFEN.Core
{
  public class GetConfigRegisterCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "CFGREG=*";

    public static string RESPONSE_PREFIX = "CFGREG=";
    EnumConfigRegisterNumber regNumber;
    EnumSide side;

    public GetConfigRegisterCommand(EnumSide side, EnumConfigRegisterNumber regNumber)
    {
      this.regNumber = regNumber;
      this.side = side;
      // The register number is also kept in CommandId, and Src is derived from the side through
      // CommandUtils.
      CommandId = (Byte)regNumber;
      RetryCount = 3;
      Src = CommandUtils.EnumSideToEnumTrigger (side);
      // Three retries and an 8000 ms wait, against the base defaults of one retry and 2000 ms.
      WaitInMilisecond = 8000;
    }
    
    public override string GetCommandString()
    {
      return "RC+GETCFGREG="+CommandUtils.ByteToHexString((byte)side)+","+CommandUtils.ByteToHexString((byte)regNumber);
    }
  }
}
