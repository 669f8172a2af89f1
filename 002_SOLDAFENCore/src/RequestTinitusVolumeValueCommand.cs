/*
 * RequestUCTCommand preset to RequestTinitusVolumeValue, passing both side flags to the base
 * unchanged.
 */
namespace SOLDAFEN.Core
{
    public class RequestTinitusVolumeValueCommand : RequestUCTCommand
    {
        public RequestTinitusVolumeValueCommand(bool leftHI, bool rightHI)
            : base(leftHI, rightHI, EnumRequestUCTCommand.RequestTinitusVolumeValue)
        {
        }
    }
}
