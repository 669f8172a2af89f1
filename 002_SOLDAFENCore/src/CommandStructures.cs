/*
 * Packs a command's classifier, trigger, optional ack, id and six value nibbles into five bytes.
 * The bytes are rendered as "WC+CMD=" followed by ten uppercase hex digits. The two classes differ
 * only in whether Ack is OR-ed into the second byte.
 */
using System;

namespace SOLDAFEN.Core
{
    /// <summary>
    /// Defines command structure to RC + ACK instead of defining separate structures
    /// </summary>
    public class CommandStructureWithACK
    {
        public byte Classifier { get; set; }
        public byte Trigger { get; set; }
        public byte Ack { get; set; }
        public byte CommandId { get; set; }
        public byte Value6 { get; set; }
        public byte Value5 { get; set; }
        public byte Value4 { get; set; }
        public byte Value3 { get; set; }
        public byte Value2 { get; set; }
        public byte Value1 { get; set; }

        public CommandStructureWithACK()
        {
            Value6 = 0;
            Value5 = 0;
            Value4 = 0;
            Value3 = 0;
            Value2 = 0;
            Value1 = 0;
        }

        public string ToHexString()
        {
            byte chunk1 = Classifier;
            // Trigger, Ack and CommandId share one byte by bitwise OR, so they can be told apart
            // only when their bits do not overlap; overlapping bits merge without any error.
            byte chunk2 = (byte)(Trigger | Ack | CommandId);
            // Each value is treated as a 4-bit nibble: Value6 = 1 and Value5 = 2 give 0x12. A
            // Value5 above 15 spills into the high nibble, and high bits of Value6 are cut off by
            // the byte cast.
            byte chunk3 = (byte)((Value6 << 4) | Value5);
            byte chunk4 = (byte)((Value4 << 4) | Value3);
            byte chunk5 = (byte)((Value2 << 4) | Value1);

            // ToString("X") drops leading zeros, so PadLeft keeps every byte two digits wide: 0x0A
            // becomes "0A", not "A".
            String cmdString = chunk1.ToString("X").PadLeft(2, '0')
                                  + chunk2.ToString("X").PadLeft(2, '0')
                                  + chunk3.ToString("X").PadLeft(2, '0')
                                  + chunk4.ToString("X").PadLeft(2, '0')
                                  + chunk5.ToString("X").PadLeft(2, '0');

            // Example: Classifier 0x05, second byte 0x21, Value1 = 3 and all other values 0 give
            // "WC+CMD=0521000003".
            return "WC+CMD=" + cmdString;
        }
    }

    /// <summary>
    /// Define command structure to RC (without ACK) instead of defining separate structures
    /// </summary>
    public class CommandStructureWithoutACK
    {
        public byte Classifier { get; set; }
        public byte Trigger { get; set; }
        public byte CommandId { get; set; }
        public byte Value6 { get; set; }
        public byte Value5 { get; set; }
        public byte Value4 { get; set; }
        public byte Value3 { get; set; }
        public byte Value2 { get; set; }
        public byte Value1 { get; set; }

        public CommandStructureWithoutACK()
        {
            Value6 = 0;
            Value5 = 0;
            Value4 = 0;
            Value3 = 0;
            Value2 = 0;
            Value1 = 0;
        }

        public string ToHexString()
        {
            byte chunk1 = Classifier;
            // Same layout as the ACK form, but only Trigger and CommandId are OR-ed into the
            // second byte.
            byte chunk2 = (byte)(Trigger | CommandId);
            byte chunk3 = (byte)((Value6 << 4) | Value5);
            byte chunk4 = (byte)((Value4 << 4) | Value3);
            byte chunk5 = (byte)((Value2 << 4) | Value1);

            String cmdString = chunk1.ToString("X").PadLeft(2, '0')
                                  + chunk2.ToString("X").PadLeft(2, '0')
                                  + chunk3.ToString("X").PadLeft(2, '0')
                                  + chunk4.ToString("X").PadLeft(2, '0')
                                  + chunk5.ToString("X").PadLeft(2, '0');

            return "WC+CMD=" + cmdString;
        }
    }
}
