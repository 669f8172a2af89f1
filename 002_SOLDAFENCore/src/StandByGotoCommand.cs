/*
 * Acknowledged StandBy command with id 0x02 whose IARCStandBy value is a byte array rather than a
 * single byte.
 */
using ARC.Core;
using Common.Core;

namespace SOLDAFEN.Core
{
    public class StandByGotoCommand : BaseCommandWithAck, IARCStandBy
    {
        public StandByGotoCommand(EnumSide side, EnumAck ack)
        {
            this.CommandId = 0x02;
            this.Classifier = EnumCommandClassifier.StandBy;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte)CommandUtils.EnumSideToEnumTrigger(side);
            this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;
        }


        /// <summary>
        /// Returns AcousticalCommands.UCT_STBY_GOTO as it stands at call time, with no null check
        /// or lazy creation.
        /// </summary>
        public byte[] GetARCCommandValue()
        {
            return AcousticalCommands.UCT_STBY_GOTO;
        }
    }
}
