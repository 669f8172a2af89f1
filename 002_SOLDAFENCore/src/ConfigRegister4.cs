/*
 * Block type 4, prefix CFGREG=, whose seven RegisterBlockInt fields all take 1 as second argument:
 * SLK through ARC use the consecutive first arguments 11 to 15, then BINF and SPR use 22 and 23.
 * No field uses a first argument below 11 or between 16 and 21.
 */
namespace SOLDAFEN.Core
{
    public class ConfigRegister4 : BaseBlock
    {

        public RegisterBlockInt SLK { get; set; }

        public RegisterBlockInt IZ { get; set; }

        public RegisterBlockInt ILK { get; set; }

        public RegisterBlockInt DMI { get; set; }

        public RegisterBlockInt ARC { get; set; }

        public RegisterBlockInt BINF { get; set; }

        public RegisterBlockInt SPR { get; set; }

        public ConfigRegister4()
        {
            this.BlkType = 4;
            this.Prefix = "CFGREG=";
            this.SLK = new RegisterBlockInt(11, 1);
            this.IZ = new RegisterBlockInt(12, 1);
            this.ILK = new RegisterBlockInt(13, 1);
            this.DMI = new RegisterBlockInt(14, 1);
            this.ARC = new RegisterBlockInt(15, 1);
            this.BINF = new RegisterBlockInt(22, 1);
            this.SPR = new RegisterBlockInt(23, 1);
        }
    }
}
