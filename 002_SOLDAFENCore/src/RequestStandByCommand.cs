/*
 * RequestUCTCommand preset to RequestStandByActive; it only forwards both HI flags and that id to
 * the base constructor.
 */
using ARC.Core;
using Common.Core;

namespace SOLDAFEN.Core
{
    public class RequestStandByCommand : RequestUCTCommand
    {
        public RequestStandByCommand(bool leftHI, bool rightHI)
            : base(leftHI, rightHI, EnumRequestUCTCommand.RequestStandByActive)
        {
        }
    }
}
