/*
 * Holds the string keys, device name and timing value that the Android app's classes share.
 */
namespace SOLDAFEN.AndroidApp
{
    public class SOLDAFENConstants
    {
        #region Const
        /// <summary>
        /// This is the four-letter text "null", not a null reference.
        /// </summary>
        public const string NULL_DEVICE_NAME = "null";
        /// <summary>
        /// BTUtils compares bonded device names against this ignoring case.
        /// </summary>
        public const string SR_NAME = "Smart Connect";
        public static readonly int SPLASH_SCREEN_TIME = 3000; 
        public const string BT_DEVICE_ADDRESS = "BTDeviceAddress";
        public static readonly string BACK_PRESSED = "backPressed";
        public const string LAUNCHED_FROM_SETTINGS = "LaunchedFromSettings";
        public const string ANY_SR = "AnySR";
        public const string LAST_CONNECTED_DEVICE = "LastConnectedDevice";
        #endregion
    }
}
