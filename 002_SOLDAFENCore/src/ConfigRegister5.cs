/*
 * Block type 5, prefix CFGREG=, with five RegisterBlockInt fields that all take 4 as second
 * argument and step their first argument by 4, from IZ_DFL at 4 to VC_SS at 20, so the last ends
 * at 20+4=24 and none starts at 0.
 */
namespace SOLDAFEN.Core
{
    public class ConfigRegister5 : BaseBlock
    {
        public RegisterBlockInt IZ_DFL { get; set; }

        public RegisterBlockInt IZ_MAX { get; set; }

        public RegisterBlockInt TVC_SS { get; set; }

        public RegisterBlockInt SC_SS { get; set; }

        public RegisterBlockInt VC_SS { get; set; }


        public ConfigRegister5()
        {
            this.BlkType = 5;
            this.Prefix = "CFGREG=";
            this.IZ_DFL = new RegisterBlockInt(4, 4);
            this.IZ_MAX = new RegisterBlockInt(8, 4);
            this.TVC_SS = new RegisterBlockInt(12, 4);
            this.SC_SS = new RegisterBlockInt(16, 4);
            this.VC_SS = new RegisterBlockInt(20, 4);
        }
    }
}
