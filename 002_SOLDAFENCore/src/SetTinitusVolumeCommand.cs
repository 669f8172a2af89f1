/*
 * Acknowledged TinitusMasker command with id 0x05 that stores one volume step in Value1 and also
 * implements IARC. GetARCCommandValue turns that stored byte back into a CommandTinnitus member,
 * so the hex command and the ARC value both come from the same Value1 set by the constructor.
 */
using ARC.Core;

namespace SOLDAFEN.Core
{
    public class SetTinitusVolumeCommand : BaseCommandWithAck, IARC
    {
        public SetTinitusVolumeCommand(EnumSide side, EnumAck ack, byte value)
        {
            this.CommandId = 0x05;
            this.Classifier = EnumCommandClassifier.TinitusMasker;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte)CommandUtils.EnumSideToEnumTrigger(side);
            this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;
            this.cmdStructure.Value1 = value;
        }

        /// <summary>
        /// Maps Value1 0 to 15 onto TS_00 to TS_15 case by case rather than by arithmetic, so the
        /// result is whatever byte each enum member holds; e.g. Value1 12 returns (byte)TS_12.
        /// </summary>
        public byte GetARCCommandValue()
        {
            // This starting value is also the fallback for out-of-range input.
            CommandTinnitus arcCommand = CommandTinnitus.TS_00;
            switch (this.cmdStructure.Value1)
            {
                case 0:
                    arcCommand = CommandTinnitus.TS_00;
                    break;
                case 1:
                    arcCommand = CommandTinnitus.TS_01;
                    break;
                case 2:
                    arcCommand = CommandTinnitus.TS_02;
                    break;
                case 3:
                    arcCommand = CommandTinnitus.TS_03;
                    break;
                case 4:
                    arcCommand = CommandTinnitus.TS_04;
                    break;
                case 5:
                    arcCommand = CommandTinnitus.TS_05;
                    break;
                case 6:
                    arcCommand = CommandTinnitus.TS_06;
                    break;
                case 7:
                    arcCommand = CommandTinnitus.TS_07;
                    break;
                case 8:
                    arcCommand = CommandTinnitus.TS_08;
                    break;
                case 9:
                    arcCommand = CommandTinnitus.TS_09;
                    break;
                case 10:
                    arcCommand = CommandTinnitus.TS_10;
                    break;
                case 11:
                    arcCommand = CommandTinnitus.TS_11;
                    break;
                case 12:
                    arcCommand = CommandTinnitus.TS_12;
                    break;
                case 13:
                    arcCommand = CommandTinnitus.TS_13;
                    break;
                case 14:
                    arcCommand = CommandTinnitus.TS_14;
                    break;
                case 15:
                    arcCommand = CommandTinnitus.TS_15;
                    break;
                // Any Value1 above 15, e.g. 16 or 255, is logged as an error and returns the byte
                // of TS_00 instead of throwing.
                default:
                    SoldafenTracer.Instance.Log(Common.Core.LogLevel.ERROR, "GetARCCommandValue () : Unknown value");
                    break;
            }
            return (byte) (arcCommand);
        }
    }
}
