/*
 * Acknowledged StandBy command with id 0x03 whose IARCStandBy value merges two cached
 * AcousticalCommands arrays, building either one on first use.
 */
using ARC.Core;
using Common.Core;

namespace SOLDAFEN.Core
{
    public class StandByWakeCommand : BaseCommandWithAck, IARCStandBy
    {
        public StandByWakeCommand(EnumSide side, EnumAck ack)
        {
            this.CommandId = 0x03;
            this.Classifier = EnumCommandClassifier.StandBy;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte)CommandUtils.EnumSideToEnumTrigger(side);
            this.cmdStructure.Ack =  (byte)ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;

        }

        /// <summary>
        /// Each command is created only while its cached field is null, so this method never
        /// rebuilds the wake command for a later pairing address; the sniff-suspend array goes
        /// first into MergeTones, with 200 and ToneGenerationParameters.Instance passed through.
        /// </summary>
        public byte[] GetARCCommandValue()
        {
            if (AcousticalCommands.UCT_SNIFF_SUSPEND == null)
            {
                AcousticalCommands.CreateSniffSuspendCommand();
            }
            if (AcousticalCommands.UCT_STBY_WAKE == null)
            {
                AcousticalCommands.CreateWakeUpCommand(ConfigurationManager.Instance.PairingAdress);
            }
            
            return AcousticTone.MergeTones(AcousticalCommands.UCT_SNIFF_SUSPEND, AcousticalCommands.UCT_STBY_WAKE, 200, ToneGenerationParameters.Instance);
        }
    }
}
