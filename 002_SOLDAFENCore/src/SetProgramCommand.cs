/*
 * Selects a program on one side. It implements IARC, so in ARC mode CommandQueue sends one mapped
 * byte instead of the packed "WC+CMD=" text.
 */
using ARC.Core;
using Common.Core;

namespace SOLDAFEN.Core
{
  public class SetProgramCommand : BaseCommandWithAck, IARC
  {
    public SetProgramCommand (EnumSide side, EnumAck ack, byte value)
    {
      this.CommandId = (byte)EnumCommandIdValues.SetProgram;
      this.Classifier = EnumCommandClassifier.ProgramChange;

      this.cmdStructure.Classifier = (byte)Classifier;
      this.cmdStructure.Trigger = (byte)CommandUtils.EnumSideToEnumTrigger (side);
      this.cmdStructure.Ack = (byte)ack;
      this.cmdStructure.CommandId = (byte)CommandId;
      // The program number sits in Value1, the low nibble of the last packed byte, so only 0 to 15
      // are packed unchanged.
      this.cmdStructure.Value1 = value;
    }

    public byte GetARCCommandValue()
    {
      CommandProgram progCmd = CommandProgram.SetProg0;
      // Program numbers 0 to 5 map one-to-one onto SetProg0 to SetProg5; for example, Value1 = 3
      // returns the byte value of SetProg3.
      switch (this.cmdStructure.Value1)
      {
        case 0:
          progCmd = CommandProgram.SetProg0;
          break;
        case 1:
          progCmd = CommandProgram.SetProg1;
          break;
        case 2:
          progCmd = CommandProgram.SetProg2;
          break;
        case 3:
          progCmd = CommandProgram.SetProg3;
          break;
        case 4:
          progCmd = CommandProgram.SetProg4;
          break;
        case 5:
          progCmd = CommandProgram.SetProg5;
          break;
        // Any other value is logged as an error and falls back to SetProg0, the initial value, so
        // an out-of-range program still sends a command.
        default:
          SoldafenTracer.Instance.Log (LogLevel.ERROR, "GetARCCommandValue () : Unknown value");
          break;
      }
      return (byte)progCmd;
    }
  }
}
