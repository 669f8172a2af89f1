namespace SOLDAFEN.Core
{
    public class TinitusVolumeUpCommand : BaseCommandWithAck
    {

        /// <summary>
        /// Tinnitus volume up with command id 3 on the given trigger.
        /// </summary>
        public TinitusVolumeUpCommand(EnumTrigger trigger, EnumAck ack)
        {
            this.CommandId = 0x03;
            this.Classifier = EnumCommandClassifier.TinitusMasker;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte)trigger;
            this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;
        }
    }
}
