/*
 * Block type 1 with prefix CFGREG=; its one RegisterBlockInt, CRC, is built from 0 and 24.
 */
namespace SOLDAFEN.Core
{
    public class ConfigRegister1 : BaseBlock
    {
        public RegisterBlockInt CRC { get; set; }

        public ConfigRegister1()
        {
            this.BlkType = 1;
            this.Prefix = "CFGREG=";
            this.CRC = new RegisterBlockInt(0, 24);
        }
    }
}
