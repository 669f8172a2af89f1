/*
 * Builds an acknowledgeable mic-mute request under the RequestUCT classifier for one side; the
 * one-argument constructor chooses no ack.
 */
using SOLDAFEN.Core;

namespace SOLDAFEN.Core
{
	public class RequestMicMuteCommand : BaseCommandWithAck
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RequestMicMuteCommand"/> class.
		/// </summary>
		/// <param name="side">Side.</param>
		public RequestMicMuteCommand(EnumSide side) : this(side, EnumAck.NoAck) { }

		public RequestMicMuteCommand(EnumSide side, EnumAck ack)
		{
			this.CommandId = (byte)EnumCommandIdValues.MicMute;
			this.Classifier = EnumCommandClassifier.RequestUCT;
			
            this.cmdStructure.Classifier = (byte)Classifier;
			// The caller gives a side rather than a trigger, so it is converted with
			// CommandUtils.EnumSideToEnumTrigger before packing.
			this.cmdStructure.Trigger = (byte)CommandUtils.EnumSideToEnumTrigger(side);
			this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)CommandId;
		}
	}
}
