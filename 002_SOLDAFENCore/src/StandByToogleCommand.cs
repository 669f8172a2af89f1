/*
 * Acknowledged StandBy command with id 0x01; unlike the goto and wake commands it implements no
 * IARCStandBy, so it has no GetARCCommandValue.
 */
using ARC.Core;

namespace SOLDAFEN.Core
{
    public class StandByToogleCommand : BaseCommandWithAck
    {
        public StandByToogleCommand(EnumSide side, EnumAck ack)
        {
            this.CommandId = 0x01;
            this.Classifier = EnumCommandClassifier.StandBy;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte)CommandUtils.EnumSideToEnumTrigger(side);
            this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;
        }
    }
}
