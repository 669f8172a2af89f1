/*
 * Status register block type 2, prefixed "STAT=", with one field, SLNF, at offset 20 and length 4.
 */
namespace SOLDAFEN.Core
{
    public class StatusRegister2 : BaseBlock
    {
        public RegisterBlockInt SLNF { get; set; }

        public StatusRegister2()
        {
            BlkType = 2;
            Prefix = "STAT=";
            SLNF = new RegisterBlockInt(20, 4);

        }
    }
}
