/*
 * Acknowledged TinitusMasker command with id 0x04 and no values; trigger and ack are stored as
 * given, with no side-to-trigger conversion.
 */
namespace SOLDAFEN.Core
{
    public class TinitusVolumeDownCommand : BaseCommandWithAck
    {
        public TinitusVolumeDownCommand(EnumTrigger trigger, EnumAck ack)
        {
            this.CommandId = 0x04;
            this.Classifier = EnumCommandClassifier.TinitusMasker;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte)trigger;
            this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;
        }
    }
}
