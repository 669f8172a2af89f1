/*
 * Acknowledged VolumeControl command with id 0x01 and no values; trigger and ack are stored as
 * given, with no side-to-trigger conversion.
 */
namespace SOLDAFEN.Core
{
    public class VolumeUpCommand : BaseCommandWithAck
    {
        
        public VolumeUpCommand(EnumTrigger trigger, EnumAck ack)
        {
            this.CommandId = 0x01;
            this.Classifier = EnumCommandClassifier.VolumeControl;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte)trigger;
            this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;
        }
    }
}
