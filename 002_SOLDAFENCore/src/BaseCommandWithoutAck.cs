/*
 * Base for unacknowledged commands: cmdStructure exists before subclass constructor bodies run, so
 * they fill its fields, and GetCommandString hex-encodes it.
 */
namespace SOLDAFEN.Core
{
    public abstract class BaseCommandWithoutAck : BaseCommand
    {
        protected CommandStructureWithoutACK cmdStructure;

        protected BaseCommandWithoutAck()
        {
            this.cmdStructure = new CommandStructureWithoutACK();
        }

        public override string GetCommandString()
        {
            return this.cmdStructure.ToHexString();
        }
    }
}
