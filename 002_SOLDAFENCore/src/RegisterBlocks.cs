/*
 * Three field descriptors used by the register blocks. Each pairs an Offset and Length, fixed at
 * construction, with a RegisterValue of type int, string or bool. The constructors never set
 * RegisterValue, so it starts at 0, null or false until assigned.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using ARC.Core;

namespace SOLDAFEN.Core
{
    public class RegisterBlockInt
    {
        public int RegisterValue { get; set; }
        public int Offset { get; set; }
        public int Length { get; set; }

        public RegisterBlockInt(int offset, int length)
        {
            Offset = offset;
            Length = length;
        }
    }
    public class RegisterBlockString
    {
        public String RegisterValue { get; set; }
        public int Offset { get; set; }
        public int Length { get; set; }
        public RegisterBlockString(int offset, int length)
        {
            Offset = offset;
            Length = length;
        }
    }
    public class RegisterBlockBool
    {
        public bool RegisterValue { get; set; }
        public int Offset { get; set; }
        public int Length { get; set; }

        public RegisterBlockBool(int offset, int length)
        {
            Offset = offset;
            Length = length;
        }
    }
}
