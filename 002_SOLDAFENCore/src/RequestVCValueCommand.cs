namespace SOLDAFEN.Core
{
    public class RequestVCValueCommand : RequestUCTCommand
    {
        /// <summary>
        /// Requests the VC value from the chosen sides.
        /// </summary>
        public RequestVCValueCommand(bool leftHI, bool rightHI)
            : base(leftHI, rightHI, EnumRequestUCTCommand.RequestVCValue)
        {
        }
    }
}
