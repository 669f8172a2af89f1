/*
 * Configuration register block type 19, prefixed "CFGREG=", with three name-character fields of
 * length 8. Their numbering runs opposite to offset: NameChar1 is at 16 and NameChar3 is at 0.
 */
namespace SOLDAFEN.Core
{
    public class ConfigRegister19 : BaseBlock
    {

        public RegisterBlockInt NameChar1 { get; set; }
        public RegisterBlockInt NameChar2 { get; set; }
        public RegisterBlockInt NameChar3 { get; set; }

        public ConfigRegister19()
        {
            BlkType = 19;
            Prefix = "CFGREG=";
            NameChar3 = new RegisterBlockInt(0, 8);
            NameChar2 = new RegisterBlockInt(8, 8);
            NameChar1 = new RegisterBlockInt(16, 8);
        }
    }
}
