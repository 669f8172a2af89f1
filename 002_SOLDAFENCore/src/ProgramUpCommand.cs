/*
 * Builds an acknowledgeable program-up command, copying the ProgramChange classifier and ProgramUp
 * id into the packed structure with the caller's trigger and ack.
 */
using Common.Core;

namespace SOLDAFEN.Core
{
	public class ProgramUpCommand : BaseCommandWithAck
	{
		public ProgramUpCommand(EnumTrigger trigger, EnumAck ack)
		{
			this.CommandId = (byte)EnumCommandIdValues.ProgramUp;
			this.Classifier = EnumCommandClassifier.ProgramChange;
			
			this.cmdStructure.Classifier = (byte)Classifier;
			this.cmdStructure.Trigger = (byte)trigger;
			this.cmdStructure.Ack = (byte)ack;
			this.cmdStructure.CommandId = (byte)CommandId;
		}
	}
}
