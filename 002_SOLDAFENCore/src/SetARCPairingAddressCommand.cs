/*
 * Acknowledged ARC command with id 0x01 carrying the pairing address in Value1; unlike the other
 * acknowledged commands here, the ack byte is always EnumAck.Ack rather than a caller argument.
 */
namespace SOLDAFEN.Core
{
    public class SetARCPairingAddressCommand : BaseCommandWithAck
    {
        public SetARCPairingAddressCommand(EnumSide side, byte address)
        {
            this.CommandId = 0x01;
            this.Classifier = EnumCommandClassifier.ARC;
            this.cmdStructure.Classifier = (byte)this.Classifier;
            this.cmdStructure.Trigger = (byte) CommandUtils.EnumSideToEnumTrigger(side);
            this.cmdStructure.Ack = (byte)EnumAck.Ack;
            this.cmdStructure.CommandId = (byte)this.CommandId;
            this.cmdStructure.Value1 = address;
        }
    }
}
