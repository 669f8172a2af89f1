/*
 * Status register block type 3, prefixed "STAT=". Its five fields cover offsets 14–23, and nothing
 * covers offsets 0–13.
 */
namespace SOLDAFEN.Core
{
    public class StatusRegister3 : BaseBlock
    {
        public RegisterBlockInt DL { get; set; }
        public RegisterBlockInt MMU { get; set; }
        public RegisterBlockInt RMU { get; set; }
        public RegisterBlockInt CLA { get; set; }
        public RegisterBlockInt BAT { get; set; }

        public StatusRegister3()
        {
            BlkType = 3;
            Prefix = "STAT=";

            // The fields run without gaps. DL, MMU and RMU take 14, 15 and 16, CLA spans 17–20,
            // and BAT spans 21–23.
            DL = new RegisterBlockInt(14, 1);
            MMU = new RegisterBlockInt(15, 1);
            RMU = new RegisterBlockInt(16, 1);
            CLA = new RegisterBlockInt(17, 4);
            BAT = new RegisterBlockInt(21, 3);
        }
    }

    
}
