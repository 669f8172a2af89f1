/*
 * Builds an acknowledgeable program-down command, copying the ProgramChange classifier and
 * ProgramDown id into the packed structure with the caller's trigger and ack.
 */
using Common.Core;

namespace SOLDAFEN.Core
{
	public class ProgramDownCommand : BaseCommandWithAck
	{
		public ProgramDownCommand(EnumTrigger trigger, EnumAck ack)
		{
			this.CommandId = (byte)EnumCommandIdValues.ProgramDown;
			this.Classifier = EnumCommandClassifier.ProgramChange;
			
			this.cmdStructure.Classifier = (byte)Classifier;
			this.cmdStructure.Trigger = (byte)trigger;
			this.cmdStructure.Ack = (byte)ack;
			this.cmdStructure.CommandId = (byte)CommandId;
		}
	}
}
