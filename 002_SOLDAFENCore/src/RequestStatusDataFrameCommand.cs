/*
 * Unacknowledged RequestStatus command whose id is the status register number itself cast to byte,
 * so an EnumStatusRegisterNumber valued 3 gives command id 3; the side is converted to a trigger
 * before storing.
 */
namespace SOLDAFEN.Core
{
    public class RequestStatusDataFrameCommand : BaseCommandWithoutAck
    {
        public RequestStatusDataFrameCommand(EnumSide side, EnumStatusRegisterNumber regNumber)
        {
            this.CommandId = (byte)regNumber;
            this.Classifier = EnumCommandClassifier.RequestStatus;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte) CommandUtils.EnumSideToEnumTrigger(side);
            this.cmdStructure.CommandId = (byte)this.CommandId;
        }
    }
}
