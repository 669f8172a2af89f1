/*
 * Decodes a hex answer string again on every property access, with no caching: the first byte
 * gives Src and Ack, then a left part (classifier at hex characters 2-3, data at 6-11) and a right
 * part (classifier at 12-13, data at 16-21). Command ids come from the binary text built by
 * CommandUtils.HexStringToBinary. Only Ack recovers from bad hex; the other properties let
 * Substring and Convert exceptions reach the caller, so HexDataBlockRight needs at least 22
 * characters.
 */
using System;

namespace SOLDAFEN.Core
{
    public class WirelessCommandAnswer
    {
        private string hexData;

        public WirelessCommandAnswer(string hexData)
        {
            this.hexData = hexData;
        }


        public EnumAnswerAck Ack
        {
            get { return GetAcknowledge(this.hexData); }
        }

        public EnumCommandClassifier ClassifierLeft
        {
            // Two hex characters give 0 to 255, so the byte cast never truncates; a number with no
            // enum member still casts, e.g. 1F gives classifier 31.
            get { return (EnumCommandClassifier)((byte)GetAnswerClassifierLeft(this.hexData)); }
        }

        public EnumCommandClassifier ClassifierRight
        {
            get { return (EnumCommandClassifier)((byte)GetAnswerClassifierRight(this.hexData)); }
        }

        public EnumSide Src
        {
            get { return GetAnswerSource(this.hexData); }
        }

        public int CommandIdLeft
        {
            get { return GetAnswerIdLeft(this.hexData); }
        }

        public int CommandIdRight
        {
            get { return GetAnswerIdRight(this.hexData); }
        }

        public string HexDataBlockRight
        {
            get { return GetHexDataBlockRight(this.hexData); }
        }

        public string HexDataBlockLeft
        {
            get { return GetHexDataBlockLeft(this.hexData); }
        }

        private int GetAnswerClassifierLeft(string hexData)
        {
            string classifierLeft = hexData.Substring(2, 2);
            return Convert.ToInt32(classifierLeft, 16);
        }

        private int GetAnswerClassifierRight(string hexData)
        {

            string classifierRight = hexData.Substring(12, 2);
            return Convert.ToInt32(classifierRight, 16);

        }

        private static EnumSide GetAnswerSource(string hexData)
        {
            string src = hexData.Substring(0, 2);
            return (EnumSide)Convert.ToInt32(src, 16);
        }

        private static int GetAnswerIdLeft(string hexData)
        {

            string allBin = CommandUtils.HexStringToBinary(hexData);

            // Six binary digits give 0 to 63, e.g. 101001 becomes 41.
            string effIdLeft = allBin.Substring(18, 6);

            return Convert.ToInt32(effIdLeft, 2);

        }

        private static int GetAnswerIdRight(string hexData)
        {

            string allBin = CommandUtils.HexStringToBinary(hexData);

            string effIdRight = allBin.Substring(58, 6);

            return Convert.ToInt32(effIdRight, 2);
        }

        private static string GetHexDataBlockLeft(string hexData)
        {
            return hexData.Substring(6, 6);
        }

        private static string GetHexDataBlockRight(string hexData)
        {
            return hexData.Substring(16, 6);
        }

        private static EnumAnswerAck GetAcknowledge(string hexData)
        {
            // The same first byte that GetAnswerSource reads, so Ack and Src are two views of one
            // value.
            string ack = hexData.Substring(0, 2);
            EnumAnswerAck effAck = EnumAnswerAck.Unknown;
            try
            {
                // Only a Convert failure such as non-hex text is caught and leaves Unknown; a null
                // or too-short string throws from Substring before the try.
                effAck = (EnumAnswerAck)(byte)Convert.ToInt32(ack, 16);
            }
            catch (Exception e)
            {
                SoldafenTracer.Instance.Log(Common.Core.LogLevel.ERROR,"GetAcknowledge : hexDta = " + hexData, e);
            }
            return effAck;
        }
    }
}
