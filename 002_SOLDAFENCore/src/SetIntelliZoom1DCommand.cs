/*
 * Sets the 1D IntelliZoom level on one side. It implements IARC, so in ARC mode CommandQueue sends
 * one mapped byte instead of the packed text command.
 */
using ARC.Core;
using Common.Core;

namespace SOLDAFEN.Core
{
	public class SetIntelliZoom1DCommand : BaseCommandWithAck , IARC
	{
		public SetIntelliZoom1DCommand(EnumSide side, EnumAck ack, byte value)
		{
			this.CommandId = (byte)EnumCommandIdValues.SetIntelliZoom1D;
			this.Classifier = EnumCommandClassifier.IntelliZoom;
			
			this.cmdStructure.Classifier = (byte)Classifier;
			this.cmdStructure.Trigger = (byte)CommandUtils.EnumSideToEnumTrigger (side);
			this.cmdStructure.Ack = (byte)ack;
			this.cmdStructure.CommandId = (byte)CommandId;
			// The level sits in Value1, the low nibble of the last packed byte, so only 0 to 15
			// are packed unchanged.
			this.cmdStructure.Value1 = value;
		}

		public byte GetARCCommandValue ()
		{
			CommandIZoom izoomCmd = CommandIZoom.SetIZoom0;
			// Levels 0 to 4 map to SetIZoom0 to SetIZoom4 and 5 maps to SetIZoomBreak; any other
			// value is logged and yields SetIZoom0, the initial value.
			switch (this.cmdStructure.Value1) {
			case 0:
					izoomCmd = CommandIZoom.SetIZoom0;
					break;
				case 1:
					izoomCmd = CommandIZoom.SetIZoom1;
					break;
				case 2:
					izoomCmd = CommandIZoom.SetIZoom2;
					break;
				case 3:
					izoomCmd = CommandIZoom.SetIZoom3;
					break;
				case 4:
					izoomCmd = CommandIZoom.SetIZoom4;
					break;
				case 5:
					izoomCmd = CommandIZoom.SetIZoomBreak;
					break;
				default:
					SoldafenTracer.Instance.Log (LogLevel.ERROR, "GetARCCommandValue () : Unknown value"); 
					break;
			}
			return (byte)izoomCmd;
		}
	}
}
