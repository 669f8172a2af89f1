/*
 * Configuration register block type 13, prefixed "CFGREG=", with one reserved field at offset 0
 * and length 24.
 */
namespace SOLDAFEN.Core
{
    public class ConfigRegister13 : BaseBlock
    {

        public RegisterBlockInt Reserved { get; set; }

        public ConfigRegister13()
        {
            BlkType = 13;
            Prefix = "CFGREG=";
            Reserved = new RegisterBlockInt(0, 24);
        }
    }
}
