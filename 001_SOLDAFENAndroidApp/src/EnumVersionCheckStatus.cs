/*
 * Four version-check states, Clean, Started, Locked and Alerted, valued 0 to 3 by default.
 */
namespace SOLDAFEN.AndroidApp
{
    public enum EnumVersionCheckStatus
    {
        Clean,
        Started, 
        Locked,
        Alerted
    }
}
