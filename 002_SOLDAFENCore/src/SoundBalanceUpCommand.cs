/*
 * Acknowledged SoundBalance command with id 0x01 and no values; trigger and ack are stored as
 * given, with no side-to-trigger conversion.
 */
namespace SOLDAFEN.Core
{
    public class SoundBalanceUpCommand : BaseCommandWithAck
    {
        
        public SoundBalanceUpCommand(EnumTrigger trigger, EnumAck ack)
        {
            this.CommandId = 0x01;
            this.Classifier = EnumCommandClassifier.SoundBalance;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte)trigger;
            this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;
        }
    }
}
