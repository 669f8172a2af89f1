/*
 * Configuration register block type 7, prefixed "CFGREG=". Each named field is described by its
 * offset and length, and most fields have length 1. PNL has length 6 and SCSH has length 3.
 */
namespace SOLDAFEN.Core
{
    public class ConfigRegister7 : BaseBlock
    {
        public RegisterBlockInt TCLH { get; set; }
        public RegisterBlockInt AS { get; set; }
        public RegisterBlockInt WPI { get; set; }
        public RegisterBlockInt PNL { get; set; }
        public RegisterBlockInt TVC { get; set; }
        public RegisterBlockInt SCSH { get; set; }
        public RegisterBlockInt SC { get; set; }
        public RegisterBlockInt VC { get; set; }
        public RegisterBlockInt MLXR { get; set; }
        public RegisterBlockInt EXA { get; set; }
        public RegisterBlockInt IS { get; set; }
        public RegisterBlockInt IA { get; set; }
        public ConfigRegister7()
        {
            BlkType = 7;
            Prefix = "CFGREG=";

            // No field covers offset 0. PNL spans offsets 4–9 and SCSH spans 11–13.
            TCLH = new RegisterBlockInt(1, 1);
            AS = new RegisterBlockInt(2, 1);
            WPI = new RegisterBlockInt(3, 1);
            PNL = new RegisterBlockInt(4, 6);
            TVC = new RegisterBlockInt(10, 1);
            SCSH = new RegisterBlockInt(11, 3);
            SC = new RegisterBlockInt(14, 1);
            VC = new RegisterBlockInt(15, 1);

            // Offsets 16–19 are skipped, and the four single-length fields fill 20–23.
            MLXR = new RegisterBlockInt(20, 1);
            EXA = new RegisterBlockInt(21, 1);
            IS = new RegisterBlockInt(22, 1);
            IA = new RegisterBlockInt(23, 1);
        }
    }
}
