/*
 * Block type 6, prefix CFGREG=, whose only field, Reserved, is a RegisterBlockInt built from 0 and
 * 24.
 */
namespace SOLDAFEN.Core
{
    public class ConfigRegister6 : BaseBlock
    {
        public RegisterBlockInt Reserved { get; set; }

        public ConfigRegister6()
        {
            this.BlkType = 6;
            this.Prefix = "CFGREG=";
            this.Reserved = new RegisterBlockInt(0, 24);
        }
    }
}
