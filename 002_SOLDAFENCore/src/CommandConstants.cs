namespace SOLDAFEN.Core
{
    /// <summary>
    /// Prefixes that start the text commands sent to the device.
    /// </summary>
    public class CommandConstants
    {
        public const string ConfigRegisterPrefix = "CFGREG=";

        public const string WirelessCommandPrefix = "CFM=";

        public const string StatusCommandPrefix = "STAT=";
    }
}
