namespace SOLDAFEN.Core
{
    /// <summary>
    /// Same frame as the step-down command; only the command id differs.
    /// </summary>
    public class IntelliZoom1DStepUpCommand : BaseCommandWithAck
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IntelliZoom1DStepUpCommand"/> class.
        /// </summary>
        /// <param name="trigger">Trigger.</param>
        /// <param name="ack">Ack.</param>
        public IntelliZoom1DStepUpCommand(EnumTrigger trigger, EnumAck ack)
        {
            this.CommandId = (byte)EnumCommandIdValues.IntelliZoomStep1DUp;
            this.Classifier = EnumCommandClassifier.IntelliZoom;

            // This must come after Classifier is assigned, otherwise the frame carries the default
            // value.
            this.cmdStructure.Classifier = (byte)Classifier;
            this.cmdStructure.Trigger = (byte)trigger;
            this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)CommandId;
        }
    }
}
