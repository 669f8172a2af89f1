namespace SOLDAFEN.Core
{    
	public static class AppInformation
    {        
        /// <summary>
        /// Not readonly, so these brand codes can be replaced at runtime.
        /// </summary>
        public static EnumBrandCode SRVendorCode = EnumBrandCode.Siemens;
        public static EnumBrandCode AppBrandCode = EnumBrandCode.Siemens;        
        /// <summary>
        /// The valid major version range runs from ValidVersionMajor to MaxSupportedVersionMajor.
        /// </summary>
        public static readonly int ValidVersionMajor = 2;
        public static readonly string ValidProtocol = "1";
        public static readonly string validCommandInterfaceMajor = "1";
        public static readonly string InsightsApiKey = "YOUR_INSIGHTS_API_KEY";
        public static readonly string InsightsApiKey_Alpha = "YOUR_INSIGHTS_API_KEY_ALPHA";        
        public static readonly int MaxSupportedVersionMajor = 3;
        public static string AppVersion = null;
        public static string MaxSupportedValidProtocol = "2.0";
        
    }
}
