/*
 * Block type 3, prefix CFGREG=, with four RegisterBlockInt fields from (0,8), (8,8), (17,1) and
 * (18,6); each sum meets the next first number except 8+8=16 against 17, and the last ends at
 * 18+6=24.
 */
namespace SOLDAFEN.Core
{
    public class ConfigRegister3 : BaseBlock
    {

        public RegisterBlockInt FWVerMaj { get; set; }

        public RegisterBlockInt FWVerMin { get; set; }

        public RegisterBlockInt Brn { get; set; }

        public RegisterBlockInt Br { get; set; }

        public ConfigRegister3()
        {
            this.BlkType = 3;
            this.Prefix = "CFGREG=";
            this.FWVerMaj = new RegisterBlockInt(0, 8);
            this.FWVerMin = new RegisterBlockInt(8, 8);
            this.Brn = new RegisterBlockInt(17, 1);
            this.Br = new RegisterBlockInt(18, 6);
        }
    }
}
