/*
 * Status register block type 1, prefixed "STAT=", split into nine fields. Each field is a
 * RegisterBlockInt at a fixed offset and length.
 */
using ARC.Core;


namespace SOLDAFEN.Core
{
    public class StatusRegister1 : BaseBlock
    {
        public RegisterBlockInt IZOOM_1D { get; set; }
        public RegisterBlockInt TINVC { get; set; }
        public RegisterBlockInt MIX { get; set; }
        public RegisterBlockInt TC { get; set; }
        public RegisterBlockInt AS { get; set; }
        public RegisterBlockInt SC { get; set; }
        public RegisterBlockInt SB { get; set; }
        public RegisterBlockInt HP { get; set; }
        public RegisterBlockInt VC { get; set; }


        public StatusRegister1()
        {
            BlkType = 1;
            Prefix = "STAT=";

            // The fields tile offsets 0–23 without gaps: 0–3, 4–7, 8–9, 10, 11, 12–15, 16, 17–19
            // and 20–23. For example, SC starts at 12 with length 4, so SB starts at 16.
            IZOOM_1D = new RegisterBlockInt(0, 4);
            TINVC = new RegisterBlockInt(4, 4);
            MIX = new RegisterBlockInt(8, 2);
            TC = new RegisterBlockInt(10, 1);
            AS = new RegisterBlockInt(11, 1);
            SC = new RegisterBlockInt(12, 4);
            SB = new RegisterBlockInt(16, 1);
            HP = new RegisterBlockInt(17, 3);
            VC = new RegisterBlockInt(20, 4);
        }
    }
}
