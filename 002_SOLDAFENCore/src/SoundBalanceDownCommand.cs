/*
 * Acknowledged SoundBalance command with id 0x02 and no values; trigger and ack are stored as
 * given, with no side-to-trigger conversion.
 */
namespace SOLDAFEN.Core
{
    public class SoundBalanceDownCommand : BaseCommandWithAck
    {

        public SoundBalanceDownCommand(EnumTrigger trigger, EnumAck ack)
        {
            this.CommandId = 0x02;
            this.Classifier = EnumCommandClassifier.SoundBalance;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte)trigger;
            this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;
        }
    }
}
