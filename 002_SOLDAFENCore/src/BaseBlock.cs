/*
 * Base for register blocks, holding a block type number, a text prefix and an EnumTrigger source.
 */
namespace SOLDAFEN.Core
{
    public abstract class BaseBlock
    {
        public int BlkType { get; set; }
        public string Prefix { get; set; }
        public EnumTrigger Src { get; set; }

        protected BaseBlock() { }
    }
}
