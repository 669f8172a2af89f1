namespace SOLDAFEN.Core
{
    public class TinitusVolumeUpCommand : BaseCommandWithAck
    {

        /// <summary>
        /// Uses command id 4, the same as TinitusVolumeDownCommand, so the two frames differ only
        /// in class.
        /// </summary>
        public TinitusVolumeUpCommand(EnumTrigger trigger, EnumAck ack)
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
