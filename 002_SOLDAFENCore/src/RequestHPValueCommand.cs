/*
 * Unacknowledged RequestUCT command with id 0x05; the given trigger is stored as a byte without
 * side conversion, alongside the classifier and id.
 */
namespace SOLDAFEN.Core
{
    public class RequestHPValueCommand : BaseCommandWithoutAck
    {
        public RequestHPValueCommand(EnumTrigger trigger)
        {
            this.CommandId = 0x05;
            this.Classifier = EnumCommandClassifier.RequestUCT;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte)trigger;
            this.cmdStructure.CommandId = (byte)this.CommandId;
        }
    }
}
