/*
 * Internal unacknowledged RequestSYS command with id 0x01; the side is turned into a trigger by
 * CommandUtils.EnumSideToEnumTrigger, and classifier, trigger and id are stored as bytes in
 * cmdStructure for hex encoding.
 */
namespace SOLDAFEN.Core
{
    internal class RequestCommandInterfaceVersionCommand : BaseCommandWithoutAck
    {
        public RequestCommandInterfaceVersionCommand(EnumSide side)
        {
            this.CommandId = 0x01;
            this.Classifier = EnumCommandClassifier.RequestSYS;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte) CommandUtils.EnumSideToEnumTrigger(side);
            this.cmdStructure.CommandId = (byte)this.CommandId;
        }
    }
}
