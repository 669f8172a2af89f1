/*
 * Acknowledged VolumeControl command with id 0x03 that stores one volume step in Value1 and also
 * implements IARC. GetARCCommandValue turns that stored byte back into a CommandVolume member, so
 * the hex command and the ARC value both come from the same Value1 set by the constructor.
 */
using ARC.Core;
using Common.Core;

namespace SOLDAFEN.Core
{
    public class SetVolumeCommand : BaseCommandWithAck, IARC
    {
        public SetVolumeCommand(EnumSide side, EnumAck ack, byte value)
        {
            this.CommandId = 0x03;
            this.Classifier = EnumCommandClassifier.VolumeControl;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte)CommandUtils.EnumSideToEnumTrigger(side);
            this.cmdStructure.Ack = (byte)ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;
            this.cmdStructure.Value1 = value;
        }

        /// <summary>
        /// Maps Value1 0 to 15 onto VL_00 to VL_15 case by case rather than by arithmetic, so the
        /// result is whatever byte each enum member holds; e.g. Value1 4 returns (byte)VL_04.
        /// </summary>
        public byte GetARCCommandValue()
        {

            // This starting value is also the fallback for out-of-range input.
            CommandVolume arcCommand = CommandVolume.VL_00;
            switch (this.cmdStructure.Value1)
            {
                case 0:
                    arcCommand = CommandVolume.VL_00;
                    break;
                case 1:
                    arcCommand = CommandVolume.VL_01;
                    break;
                case 2:
                    arcCommand = CommandVolume.VL_02;
                    break;
                case 3:
                    arcCommand = CommandVolume.VL_03;
                    break;
                case 4:
                    arcCommand = CommandVolume.VL_04;
                    break;
                case 5:
                    arcCommand = CommandVolume.VL_05;
                    break;
                case 6:
                    arcCommand = CommandVolume.VL_06;
                    break;
                case 7:
                    arcCommand = CommandVolume.VL_07;
                    break;
                case 8:
                    arcCommand = CommandVolume.VL_08;
                    break;
                case 9:
                    arcCommand = CommandVolume.VL_09;
                    break;
                case 10:
                    arcCommand = CommandVolume.VL_10;
                    break;
                case 11:
                    arcCommand = CommandVolume.VL_11;
                    break;
                case 12:
                    arcCommand = CommandVolume.VL_12;
                    break;
                case 13:
                    arcCommand = CommandVolume.VL_13;
                    break;
                case 14:
                    arcCommand = CommandVolume.VL_14;
                    break;
                case 15:
                    arcCommand = CommandVolume.VL_15;
                    break;
                // Any Value1 above 15, e.g. 16 or 255, is logged as an error and returns the byte
                // of VL_00 instead of throwing.
                default:
                    SoldafenTracer.Instance.Log(Common.Core.LogLevel.ERROR, "GetARCCommandValue () : Unknown value");
                    break;
            }
            return (byte)(arcCommand);
        }
    }
}
