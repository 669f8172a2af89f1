/*
 * Block type 2, prefix CFGREG=, with three RegisterBlockInt fields built from the pairs (2,6),
 * (8,8) and (16,8); each pair's sum equals the next pair's first number, ending at 16+8=24.
 */
namespace SOLDAFEN.Core
{
    public class ConfigRegister2 : BaseBlock
    {
        public RegisterBlockInt NumReg { get; set; }

        public RegisterBlockInt VerMaj { get; set; }

        public RegisterBlockInt VerMin { get; set; }


        public ConfigRegister2()
        {
            this.BlkType = 2;
            this.Prefix = "CFGREG=";
            this.NumReg = new RegisterBlockInt(2, 6);
            this.VerMaj = new RegisterBlockInt(8, 8);
            this.VerMin = new RegisterBlockInt(16, 8);
        }
    }
}
