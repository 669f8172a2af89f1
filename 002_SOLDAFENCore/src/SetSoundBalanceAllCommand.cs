/*
 * Acknowledged SoundBalance command with id 0x04 carrying all six CommandControlValues, V1 to V6,
 * in Value1 to Value6; the trigger is stored directly without side conversion, together with the
 * caller's ack.
 */
namespace SOLDAFEN.Core
{
    public class SetSoundBalanceAllCommand : BaseCommandWithAck
    {

        public SetSoundBalanceAllCommand(EnumTrigger trigger, EnumAck ack, CommandControlValues values)
        {
            this.CommandId = 0x04;
            this.Classifier = EnumCommandClassifier.SoundBalance;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte)trigger;
            this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;
            this.cmdStructure.Value1 = values.V1;
            this.cmdStructure.Value2 = values.V2;
            this.cmdStructure.Value3 = values.V3;
            this.cmdStructure.Value4 = values.V4;
            this.cmdStructure.Value5 = values.V5;
            this.cmdStructure.Value6 = values.V6;
        }

    }
}
