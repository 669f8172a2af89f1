/*
 * RequestUCTCommand preset to EnumRequestUCTCommand.RequestSBValue; both side flags pass straight
 * through.
 */
namespace SOLDAFEN.Core
{
    public class RequestSBValueCommand : RequestUCTCommand
    {
        public RequestSBValueCommand(bool leftHI, bool rightHI)
            : base(leftHI, rightHI, EnumRequestUCTCommand.RequestSBValue)
        {
        }
    }
}
