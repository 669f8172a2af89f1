/*
 * Command that records whether the left and right sides are requested; it sets no id or classifier
 * of its own.
 */
namespace SOLDAFEN.Core
{
    public class RequestVolumeValueCommand : BaseCommand
    {
        private bool leftHI;
        private bool rightHI;

        public RequestVolumeValueCommand(bool leftHI, bool rightHI)
        {
            this.leftHI = leftHI;
            this.rightHI = rightHI;
        }

        public override string GetCommandString()
        {
            return "";
        }
    }
}
