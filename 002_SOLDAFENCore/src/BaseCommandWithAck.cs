/*
 * Gives acknowledgeable commands a CommandStructureWithACK for subclasses to fill in, and returns
 * its packed "WC+CMD=" hex text as the command string.
 */
namespace SOLDAFEN.Core
{
  public abstract class BaseCommandWithAck : BaseCommand
  {
    protected CommandStructureWithACK cmdStructure;

    protected BaseCommandWithAck ()
    {
      cmdStructure = new CommandStructureWithACK();
    }

    override public string GetCommandString()
    {
      return cmdStructure.ToHexString();
    }
  }
}
