namespace SOLDAFEN.Core
{
    public class ConfigRegister13 : BaseBlock
    {

        public RegisterBlockInt Reserved { get; set; }

        public ConfigRegister13()
        {
            // BlkType is 6 here, so it does not follow the 13 in the class name.
            BlkType = 6;
            Prefix = "CFGREG=";
            // A single field covers all 24 bits.
            Reserved = new RegisterBlockInt(0, 24);
        }
    }
}
