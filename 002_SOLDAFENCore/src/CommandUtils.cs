using System;
using System.Collections.Generic;
using System.Text;

namespace SOLDAFEN.Core
{
    public class CommandUtils
    {
        #region Constants

        /// <summary>
        /// Maps a seek bar position to a device value on the 0 to 15 scale for step size 2. For
        /// example, position 4 gives 7. The largest key sets the seek bar maximum in
        /// GetMaxSeekBarValue.
        /// </summary>
        private static readonly Dictionary<int, int> stepSize2AppMappings = new Dictionary<int, int>
        {
            {0, 0},
            {1, 2},
            {2, 4},
            {3, 6},
            {4, 7},
            {5, 9},
            {6, 11},
            {7, 13},
            {8, 15}
        };

        private static readonly Dictionary<int, int> stepSize3AppMappings = new Dictionary<int, int>
        {
            {0, 0},
            {1, 3},
            {2, 6},
            {3, 7},
            {4, 9},
            {5, 12},
            {6, 15}
        };

        private static readonly Dictionary<int, int> stepSize4AppMappings = new Dictionary<int, int>
        {
            {0, 0},
            {1, 4},
            {2, 7},
            {3, 11},
            {4, 15}
        };

        /// <summary>
        /// Inverse of the step-size-2 app table. It maps each device value 0 to 15 back to the
        /// nearest lower seek bar position, so 7 gives 4 and 8 also gives 4.
        /// </summary>
        private static readonly Dictionary<int, int> stepSize2DeviceMappings = new Dictionary<int, int>
        {
            {0, 0},
            {1, 1},
            {2, 1},
            {3, 2},
            {4, 2},
            {5, 3},
            {6, 3},
            {7, 4},
            {8, 5},
            {9, 5},
            {10, 6},
            {11, 6},
            {12, 7},
            {13, 7},
            {14, 8},
            {15, 8}
        };

        private static readonly Dictionary<int, int> stepSize3DeviceMappings = new Dictionary<int, int>
        {
            {0, 0},
            {1, 1},
            {2, 1},
            {3, 1},
            {4, 2},
            {5, 2},
            {6, 2},
            {7, 3},
            {8, 4},
            {9, 4},
            {10, 5},
            {11, 5},
            {12, 5},
            {13, 6},
            {14, 6},
            {15, 6}
        };

        private static readonly Dictionary<int, int> stepSize4DeviceMappings = new Dictionary<int, int>
        {
            {0, 0},
            {1, 1},
            {2, 1},
            {3, 1},
            {4, 1},
            {5, 2},
            {6, 2},
            {7, 2},
            {8, 3},
            {9, 3},
            {10, 3},
            {11, 3},
            {12, 4},
            {13, 4},
            {14, 4},
            {15, 4}
        };

        /// <summary>
        /// Lower-case keys only, so callers must lower-case each character before lookup.
        /// </summary>
        private static readonly Dictionary<char, string> hexCharacterToBinary = new Dictionary<char, string>
        {
            {'0',"0000"},
            {'1',"0001"},
            {'2',"0010"}, 
            {'3',"0011"}, 
            {'4',"0100"}, 
            {'5',"0101"}, 
            {'6',"0110"}, 
            {'7',"0111"}, 
            {'8',"1000"},
            {'9',"1001"}, 
            {'a',"1010"}, 
            {'b',"1011"}, 
            {'c',"1100"},
            {'d',"1101"}, 
            {'e',"1110"}, 
            {'f',"1111"}
        };

        /// <summary>
        /// Four-bit two's complement: -1 becomes 15 (binary 1111) and -8 becomes 8 (binary 1000).
        /// The table covers only the range -8 to 7.
        /// </summary>
        private static readonly Dictionary<int, byte> twosComplement  = new Dictionary<int, byte>
        {
            {0, (byte)0},
            {1, (byte)1},
            {2, (byte)2},
            {3, (byte)3},
            {4, (byte)4},
            {5, (byte)5},
            {6, (byte)6},
            {7, (byte)7},
            {-1, (byte)15},
            {-2, (byte)14},
            {-3, (byte)13},
            {-4, (byte)12},
            {-5, (byte)11},
            {-6, (byte)10},
            {-7, (byte)9},
            {-8, (byte)8}
        };

        /// <summary>
        /// Exact inverse of twosComplement for the byte values 0 to 15.
        /// </summary>
        private static readonly Dictionary<byte, int> twosComplementRollBack = new Dictionary<byte, int>
        {
            {(byte)0, 0},
            {(byte)1, 1},
            {(byte)2, 2},
            {(byte)3, 3},
            {(byte)4, 4},
            {(byte)5, 5},
            {(byte)6, 6},
            {(byte)7, 7},
            {(byte)15, -1},
            {(byte)14, -2},
            {(byte)13, -3},
            {(byte)12, -4},
            {(byte)11, -5},
            {(byte)10, -6},
            {(byte)9, -7},
            {(byte)8, -8}

        };

        #endregion

        /// <summary>
        /// Hex to binary string conversion.
        /// </summary>
        /// <param name="hex">hex to convert</param>
        /// <returns>binary as string</returns>
        public static string HexStringToBinary(string hex)
        {            
            var result = new StringBuilder();
            // Characters that are not hex digits are dropped without notice, so "0x1F" gives
            // "000000011111".
            foreach (char c in hex)
            {
                if (hexCharacterToBinary.ContainsKey(char.ToLower(c)))
                {
                    result.Append(hexCharacterToBinary[char.ToLower(c)]);
                }
            }
            return result.ToString();
        }

        /// <summary>
        /// Byte to hex string conversion. Hex is padded to 2 characters with '0'
        /// </summary>
        /// <param name="value">byte to convert</param>
        /// <returns>hex as string</returns>
        public static string ByteToHexString(byte value)
        {
            // ToString("X") gives upper-case digits with no padding, so 10 becomes "A" and then
            // "0A".
            return value.ToString("X").PadLeft(2, '0');
        }

        public static EnumTrigger EnumSideToEnumTrigger(EnumSide side)
        {
            if (side == EnumSide.Left) { return EnumTrigger.leftHI; }

            if (side == EnumSide.Right) { return EnumTrigger.rightHI; }

            return EnumTrigger.both;
        }

        // Returns zero padded binary string (0 to the left if needed to make the string length equal to length param)
        public static string GetBinaryValueForLength(int value, int length)
        {
            return Convert.ToString(value, 2).PadLeft(length, '0');
        }

        /// <summary>
        /// Convert binary string to hex string
        /// </summary>        
        /// <param name="binary">Binary string to convert, length doesn't need to be 8 or multiple of 8</param>
        /// <returns>hex as string</returns>
        public static string BinaryStringToHexString(string binary)
        {
            // Any length that is not a multiple of 8 is first left-padded with zeros to the next
            // multiple of 8. For example, "101" becomes "00000101", which gives "05".
            StringBuilder sb = new StringBuilder(binary.Length / 8 + 1);

            int mod8Len = binary.Length % 8;
            if (mod8Len != 0)
            {
                // pad to length multiple of 8
                binary = binary.PadLeft(((binary.Length / 8) + 1) * 8, '0');
            }

            // Each 8-bit group becomes two upper-case hex digits, so the result is always twice as
            // long as the number of whole bytes.
            for (int i = 0; i < binary.Length; i += 8)
            {
                string eightBits = binary.Substring(i, 8);
                sb.AppendFormat("{0:X2}", Convert.ToByte(eightBits, 2));
            }

            return sb.ToString();
        }        

        /// <summary>
        /// Convert hi battery level values to app battery level values
        ///
        /// HI values              App values
        ///  0 <= SoC < 5          -            => 0
        ///  5 <= SoC < 15         -            => 1
        /// 15 <= SoC < 25         -            => 2
        /// 25 <= SoC < 35         -            => 3
        /// 35 <= SoC < 45         -            => 4
        /// 45 <= SoC < 55         -            => 5
        /// 55 <= SoC < 65         -            => 6
        /// 65 <= SoC < 75         -            => 7
        /// 75 <= SoC < 85         -            => 8
        /// 85 <= SoC < 95         -            => 9
        /// 95 <= SoC <= 100       -            => 10
        /// 
        /// </summary>         
        /// <param name="stat">value in hearing instrument</param>
        /// <returns>value in app</returns>
        public static int BattertStatusToLevel(int stat)
        {
            // Any value outside 0 to 100, negative values included, falls through to L10.
            SRBatteryLevel level = SRBatteryLevel.L10;

            if ((stat >= 0) && (stat < 5))
            {
                return (int)SRBatteryLevel.L0;
            }
            else if ((stat >= 5) && (stat < 15))
            {
                return (int)SRBatteryLevel.L1;
            }
            else if ((stat >= 15) && (stat < 25))
            {
                return (int)SRBatteryLevel.L2;
            }
            else if ((stat >= 25) && (stat < 35))
            {
                return (int)SRBatteryLevel.L3;
            }
            else if ((stat >= 35) && (stat < 45))
            {
                return (int)SRBatteryLevel.L4;
            }
            else if ((stat >= 45) && (stat < 55))
            {
                return (int)SRBatteryLevel.L5;
            }
            else if ((stat >= 55) && (stat < 65))
            {
                return (int)SRBatteryLevel.L6;
            }
            else if ((stat >= 65) && (stat < 75))
            {
                return (int)SRBatteryLevel.L7;
            }
            else if ((stat >= 75) && (stat < 85))
            {
                return (int)SRBatteryLevel.L8;
            }
            else if ((stat >= 85) && (stat < 95))
            {
                return (int)SRBatteryLevel.L9;
            }
            else if ((stat >= 95) && (stat <= 100))
            {
                return (int)SRBatteryLevel.L10;
            }

            return (int)level;
        }

        /// <summary>
        /// Convert int values to the two's complement representation.
        /// For input not in the range of [-8, 7] the result value is
        /// unspecified. 
        /// </summary>                 
        /// <param name="number">value to convert</param>
        /// <returns>two's complement of input number</returns>
        public static byte GetTwosComplement(int number)
        {
            // Inputs outside -8 to 7 are not found, so the result stays 0.
            byte result = 0;
            twosComplement.TryGetValue(number, out result);
            return result;
        }

        /// <summary>
        /// Convert two's complement representation values  to the integer
        /// For input not in the list values then result value is
        /// unspecified. 
        /// </summary>                 
        /// <param name="number">value to convert</param>
        /// <returns>two's complement of input number</returns>
        public static int GetTwosComplementRollBack(byte number)
        {
            // Bytes above 15 are not found, so the result is 0.
            int result = 0;
            twosComplementRollBack.TryGetValue(number, out result);
            return result;
        }


        #region Strepsize applications mapping

        /// <summary>
        /// Step sizes other than 1 to 4, and positions missing from the table, give 0.
        /// </summary>
        private static int SeekBarValueToStepSizedValue(int stepSize, int value)
		{
            int result = 0;
			switch (stepSize)
			{
				// Step size 1 uses the value unchanged, so the seek bar spans the full 0 to 15.
				case 1:
                    result = value;
					break;

				case 2:
				    stepSize2AppMappings.TryGetValue(value, out result);
					break;

                case 3:
				    stepSize3AppMappings.TryGetValue(value, out result);
					break;

                case 4:
				    stepSize4AppMappings.TryGetValue(value, out result);
					break;
			}

            return result;
		}

        /// <summary>
        /// Converts a device value back to a seek bar position. Unmapped step sizes or values give
        /// 0.
        /// </summary>
        private static int StepSizedValueToSeekBarValue(int stepSize, int value)
        {
            int result = 0;
            switch (stepSize)
            {
                case 1:
                    result = value;
                    break;
                case 2:
                    stepSize2DeviceMappings.TryGetValue(value, out result);
                    break;
                case 3:
                    stepSize3DeviceMappings.TryGetValue(value, out result);
                    break;
                case 4:
                    stepSize4DeviceMappings.TryGetValue(value, out result);
                    break;
            }

            return result;
        }

		public static int VCSeekBarValueToStepSizedValue(int value)
		{
			return SeekBarValueToStepSizedValue(SRStateManager.VCStepSize, value);
		}

		public static int TinnitusVCSeekBarValueToStepSizedValue(int value)
		{
			return SeekBarValueToStepSizedValue (SRStateManager.TinnitusVCStepSize, value);
		}

		public static int SCSeekBarValueToStepSizedValue(int value)
		{
			return SeekBarValueToStepSizedValue (SRStateManager.SCStepSize, value);
		}

		public static int VCStepSizedValueToSeekBarValue(int value)
		{
			return StepSizedValueToSeekBarValue(SRStateManager.VCStepSize, value);
		}

		public static int TinnitusVCStepSizedValueToSeekBarValue(int value)
		{
			return StepSizedValueToSeekBarValue (SRStateManager.TinnitusVCStepSize, value);
		}

		public static int SCStepSizedValueToSeekBarValue(int value)
		{
			return StepSizedValueToSeekBarValue (SRStateManager.SCStepSize, value);
		}

		/// <summary>
		/// Calculate max for seekbar. Seekbar must not accept values that can't be applied (stepsize mappings).
		/// </summary>
		///
		/// <param name="stepSize">StepSize</param>
		/// 
		/// <returns>Max value for seekbar</returns>
		public static int GetMaxSeekBarValue(int stepSize)
		{			
			// Each step size's maximum is its last table key, because the keys run from 0 with no
			// gaps. For example, step size 3 has 7 entries, so the maximum is 6. Unknown step
			// sizes give 0.
			int max = 0;
			switch (stepSize)
			{
				case 1:
					max = 15;
					break;

				case 2:
					max = stepSize2AppMappings.Count - 1;
					break;

				case 3:
					max = stepSize3AppMappings.Count - 1;
					break;

				case 4:
					max = stepSize4AppMappings.Count - 1;
					break;
			}
			return max;
		}

        #endregion
    }

}
