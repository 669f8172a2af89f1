/*
 * Holds the app's settings as one SQLite record, keyed by an auto-incremented ID.
 * AppConfigurationManager creates this record with defaults on first run. Its static properties
 * then read and write the record field by field. The properties cover first-launch time, terms
 * acceptance, pairing state, language, alert and lock messages, and app mode.
 */
using System;
using SQLite.Net.Attributes;
namespace SOLDAFEN.Core
{
    public class AppConfiguration
    {
        /// <summary>
        /// SQLite generates this key when the record is inserted, so code never sets it.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        /// <summary>
        /// If this is left at the DateTime default, whose year is 1, the manager treats it as
        /// unset. It then overwrites it with the current time at start-up.
        /// </summary>
        public DateTime TimestampOfFirstLaunch { get; set; }
        public bool IsFirstRunOfTheApp { get; set; }
        public bool IsTermsAccepted { get; set; }
        public string LastConnectedDevice { get; set; }
        public string Language { get; set; }
        public int LanguageIndex { get; set; }
        public bool IsSRPairedOnce { get; set; }
        public EnumSide LastPairedHISide { get; set; }
        public bool IsARCModeOn { get; set; }
        public bool IsKeyLockOn { get; set; }
        public bool IsUsageStatisticsEnabled { get; set; }
        public bool IsVibrationEnabled { get; set; }
        public bool IsMuted { get; set; }
        public bool IsMicMuted { get; set; }
        public bool IsLanguageInitialized { get; set; }
        public bool IsARCPairingDone { get; set; }
        public bool IsInDemoMode { get; set; }
        public RateTheAppState RateTheAppState { get; set; }

        public bool IsAlert { get; set; }
        public bool IsLock { get; set; }
        public string MessageTitle { get; set; }
        public string MessageText { get; set; }
        public bool IsMaxVolumeAlertBlocked { get; set; }
        public string DeviceId { get; set; }
        public bool IsSeparatePairing { get; set; }

        public int NumberOfAppLaunches { get; set; }

        public ApplicationMode AppMode { get; set; }

    }
}
