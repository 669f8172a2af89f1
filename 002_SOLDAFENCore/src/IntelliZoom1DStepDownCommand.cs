namespace SOLDAFEN.Core
{
    /// <summary>
    /// Classifier and CommandId are copied into the frame after they are set, so the two always
    /// match.
    /// </summary>
    public class IntelliZoom1DStepDownCommand : BaseCommandWithAck
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="IntelliZoom1DStepDownCommand"/> class.
        /// </summary>
        /// <param name="trigger">Trigger.</param>
        /// <param name="ack">Ack.</param>
        public IntelliZoom1DStepDownCommand(EnumTrigger trigger, EnumAck ack)
        {
            this.CommandId = (byte)EnumCommandIdValues.IntelliZoomStep1DDown;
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
