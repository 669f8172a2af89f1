/*
 * Acknowledged SLNF command with id 0x06; the side becomes a trigger through CommandUtils and the
 * caller's ack is stored as a byte.
 */
using ARC.Core;
using Common.Core;

namespace SOLDAFEN.Core
{
    public class SLNFBackCommand : BaseCommandWithAck, IARC
    {
        public SLNFBackCommand(EnumSide side, EnumAck ack)
        {
            this.CommandId = 0x06;
            this.Classifier = EnumCommandClassifier.SLNF;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte)CommandUtils.EnumSideToEnumTrigger(side);
            this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;
        }

        /// <summary>
        /// IARC value: the byte of CommandSNLF.SNLF_BACK, fixed regardless of side or ack.
        /// </summary>
        public byte GetARCCommandValue()
        {
            return (byte) (CommandSNLF.SNLF_BACK);
        }
    }
}
