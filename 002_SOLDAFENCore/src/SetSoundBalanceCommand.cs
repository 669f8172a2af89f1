/*
 * Acknowledged SoundBalance command with id 0x03 that stores one balance step in Value1 and also
 * implements IARC. GetARCCommandValue turns that stored byte back into a CommandSoundBalance
 * member, so the hex command and the ARC value both come from the same Value1 set by the
 * constructor.
 */
using ARC.Core;

namespace SOLDAFEN.Core
{
    public class SetSoundBalanceCommand : BaseCommandWithAck, IARC
    {
        public SetSoundBalanceCommand(EnumSide side, EnumAck ack, byte value)
        {
            this.CommandId = 0x03;
            this.Classifier = EnumCommandClassifier.SoundBalance;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte)CommandUtils.EnumSideToEnumTrigger(side);
            this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;
            this.cmdStructure.Value1 = value;
        }

        /// <summary>
        /// Maps Value1 0 to 15 onto SB_00 to SB_15 case by case rather than by arithmetic, so the
        /// result is whatever byte each enum member holds; e.g. Value1 7 returns (byte)SB_07.
        /// </summary>
        public byte GetARCCommandValue()
        {
           // This starting value is also the fallback for out-of-range input.
           CommandSoundBalance arcCommand = CommandSoundBalance.SB_00;
            switch (cmdStructure.Value1)
            {
                case 0:
                    arcCommand = CommandSoundBalance.SB_00;
                    break;
                case 1:
                    arcCommand = CommandSoundBalance.SB_01;
                    break;
                case 2:
                    arcCommand = CommandSoundBalance.SB_02;
                    break;
                case 3:
                    arcCommand = CommandSoundBalance.SB_03;
                    break;
                case 4:
                    arcCommand = CommandSoundBalance.SB_04;
                    break;
                case 5:
                    arcCommand = CommandSoundBalance.SB_05;
                    break;
                case 6:
                    arcCommand = CommandSoundBalance.SB_06;
                    break;
                case 7:
                    arcCommand = CommandSoundBalance.SB_07;
                    break;
                case 8:
                    arcCommand = CommandSoundBalance.SB_08;
                    break;
                case 9:
                    arcCommand = CommandSoundBalance.SB_09;
                    break;
                case 10:
                    arcCommand = CommandSoundBalance.SB_10;
                    break;
                case 11:
                    arcCommand = CommandSoundBalance.SB_11;
                    break;
                case 12:
                    arcCommand = CommandSoundBalance.SB_12;
                    break;
                case 13:
                    arcCommand = CommandSoundBalance.SB_13;
                    break;
                case 14:
                    arcCommand = CommandSoundBalance.SB_14;
                    break;
                case 15:
                    arcCommand = CommandSoundBalance.SB_15;
                    break;
                // Any Value1 above 15, e.g. 16 or 255, is logged as an error and returns the byte
                // of SB_00 instead of throwing.
                default:
                    SoldafenTracer.Instance.Log(Common.Core.LogLevel.ERROR, "GetARCCommandValue () : Unknown value");
                    break;

            }
            return (byte) (arcCommand);
        }
    }
}
