/*
 * Unacknowledged command type whose text comes from the inherited cmdStructure encoding.
 */
namespace SOLDAFEN.Core
{
    public class RequestConfigurationDataFrameCommand : BaseCommandWithoutAck
    {
        public RequestConfigurationDataFrameCommand(EnumTrigger trigger, byte registerNumber)
        {
        }
    }
}
