/*
 * Requests status-register data with the fixed text "RC+GETSTAT".
 */
using System;
using Common.Core;

namespace SOLDAFEN.Core
{
  public class GetStatusRegisterCommand : BaseCommand
  {
    public static string RESPONSE_PATTERN = "STAT=*";

    public static string RESPONSE_PREFIX = "STAT=";

    EnumStatusRegisterNumber regNumber;

    public GetStatusRegisterCommand(EnumStatusRegisterNumber regNumber)
    {
      this.regNumber = regNumber;
      // The register number is stored only in CommandId; the command text is the same for every
      // register.
      this.CommandId = (Byte)regNumber;
    }
    
    public override string GetCommandString()
    {
      return "RC+GETSTAT";
    }
  }
}
