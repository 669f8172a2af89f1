/*
 * Exposes the persisted AppConfiguration as static properties. The static constructor runs on
 * first use. It either loads the existing record or builds one with defaults and saves it. Every
 * getter reloads the record from SOLDAFENDatabase before returning a field. Every setter writes
 * one field into the cached object and saves the whole object at once. A setter saves whatever was
 * last loaded, without a fresh read, so each set stores every field of the cached copy.
 */
using System;
using ARC.Core;

namespace SOLDAFEN.Core
{
    public static class AppConfigurationManager
    {
        /// <summary>
        /// Runs once, before the first access to any member. If the database call throws here, the
        /// runtime wraps the error in a TypeInitializationException, and later accesses to the
        /// class keep failing.
        /// </summary>
        static AppConfigurationManager()
        {
            InitAppConfiguration();
        }

        /// <summary>
        /// Cached copy of the settings record. Each getter reassigns it through SyncronizeWithDB,
        /// and each setter saves it.
        /// </summary>
        static AppConfiguration appConfiguration;


        /// <summary>
        /// Chooses between loading the stored record and creating a default one. It decides by
        /// whether the database already holds any configuration rows.
        /// </summary>
        static void InitAppConfiguration()
        {
            if (IsAppConfigurationInitialized())
            {
                //If already initialized the get it and set all member variables with the values taken from there
                appConfiguration = GetAppConfiguration();
                // Both the read and the write go through the public property. So this reloads the
                // record, and if the year is 1, it stamps DateTime.Now and saves straight away. A
                // record stored with an unset timestamp is repaired on the next start.
                if (TimestampOfFirstLaunch.Year == 1)
                {
                    TimestampOfFirstLaunch = DateTime.Now;
                }

            }
            else
            {
                //If not initialized then create a dummy one and set them with default values and save that in the DB
                appConfiguration = new AppConfiguration();
                appConfiguration.IsTermsAccepted = false;
                appConfiguration.TimestampOfFirstLaunch = DateTime.Now;
                appConfiguration.LastConnectedDevice = null;
                appConfiguration.IsSRPairedOnce = false;
                appConfiguration.LastPairedHISide = EnumSide.None;
                appConfiguration.IsARCModeOn = true;
                appConfiguration.IsVibrationEnabled = true;
                appConfiguration.IsUsageStatisticsEnabled = true;
                appConfiguration.IsLanguageInitialized = false;
                appConfiguration.Language = "en";
                appConfiguration.LanguageIndex = 0;
                appConfiguration.IsKeyLockOn = false;
                appConfiguration.IsInDemoMode = false;
                appConfiguration.IsARCPairingDone = false;
                appConfiguration.RateTheAppState = RateTheAppState.NotRated;
                appConfiguration.NumberOfAppLaunches = 0;
                // AppMode starts as DemoMode while IsInDemoMode starts false. The two values are
                // stored separately, and AppStatus.SetAppMode is what brings them into line.
                appConfiguration.AppMode = ApplicationMode.DemoMode;

                appConfiguration.IsAlert = false;
                appConfiguration.IsLock = false;
                appConfiguration.MessageTitle = "Version Check";
                appConfiguration.MessageText = "Application is Locked.";
                appConfiguration.IsMaxVolumeAlertBlocked = false;
                // The device id starts as the literal text "EMPTY" rather than null.
                appConfiguration.DeviceId = "EMPTY";
                appConfiguration.IsSeparatePairing = false;
                // Inserting here makes IsAppConfigurationInitialized return true on later starts.
                // It also gives every getter's reload a record to find.
                SaveAppConfiguration();
            }

        }

        /// <summary>
        /// Replaces the cache with whatever record the database returns. Every getter calls this,
        /// so each read costs one query.
        /// </summary>
        static void SyncronizeWithDB()
        {
            appConfiguration = GetAppConfiguration();
        }

        static AppConfiguration GetAppConfiguration()
        {
            return SOLDAFENDatabase.Instance.GetAppConfiguration();
        }

        static bool IsAppConfigurationInitialized()
        {
            // Any positive count counts as initialized. The database class decides which row
            // GetAppConfiguration returns when there is more than one.
            if (SOLDAFENDatabase.Instance.GetAppConfigurationCount() > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Saves the entire cached object. This is why a setter also writes every other field as it
        /// was last loaded.
        /// </summary>
        static void SaveAppConfiguration()
        {
            SOLDAFENDatabase.Instance.SaveAppConfiguration(appConfiguration);
        }

        //All setters and getters

        public static bool IsTermsAccepted
        {
            // Reloads first, so a value saved by another code path is returned rather than the
            // stale cached one.
            get
            {
                SyncronizeWithDB();
                return appConfiguration.IsTermsAccepted;
            }

            // Changes one field and saves immediately; there is no batching, so each assignment is
            // one database write.
            set
            {
                appConfiguration.IsTermsAccepted = value;
                SaveAppConfiguration();
            }
        }
        public static bool IsMicMuted
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.IsMicMuted;
            }

            set
            {
                appConfiguration.IsMicMuted = value;
                SaveAppConfiguration();
            }
        }
        /// <summary>
        /// This is null after first-run setup until a device is stored.
        /// </summary>
        public static string LastConnectedDevice
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.LastConnectedDevice;
            }

            set
            {
                appConfiguration.LastConnectedDevice = value;
                SaveAppConfiguration();
            }
        }
        public static bool IsSRPairedOnce
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.IsSRPairedOnce;
            }

            set
            {
                appConfiguration.IsSRPairedOnce = value;
                SaveAppConfiguration();
            }
        }

        /// <summary>
        /// AppStatus.SetAppMode sets this to true only when the mode is DemoMode, and to false
        /// otherwise.
        /// </summary>
        public static bool IsInDemoMode
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.IsInDemoMode;
            }

            set
            {
                appConfiguration.IsInDemoMode = value;
                SaveAppConfiguration();
            }
        }
        public static string Language
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.Language;
            }

            set
            {
                appConfiguration.Language = value;
                SaveAppConfiguration();
            }
        }
        public static EnumSide LastPairedHISide
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.LastPairedHISide;
            }

            set
            {
                appConfiguration.LastPairedHISide = value;
                SaveAppConfiguration();
            }

        }
        public static bool IsARCModeOn
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.IsARCModeOn;
            }

            set
            {
                appConfiguration.IsARCModeOn = value;
                SaveAppConfiguration();
            }

        }
        public static bool IsUsageStatisticsEnabled
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.IsUsageStatisticsEnabled;
            }

            set
            {
                appConfiguration.IsUsageStatisticsEnabled = value;
                SaveAppConfiguration();
            }
        }
        public static bool IsVibrationEnabled
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.IsVibrationEnabled;
            }

            set
            {
                appConfiguration.IsVibrationEnabled = value;
                SaveAppConfiguration();
            }
        }
        public static bool IsLanguageInitialized
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.IsLanguageInitialized;
            }

            set
            {
                appConfiguration.IsLanguageInitialized = value;
                SaveAppConfiguration();
            }
        }
        public static int LanguageIndex
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.LanguageIndex;
            }

            set
            {
                appConfiguration.LanguageIndex = value;
                SaveAppConfiguration();
            }
        }
        public static bool IsKeyLockOn
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.IsKeyLockOn;
            }

            set
            {
                appConfiguration.IsKeyLockOn = value;
                SaveAppConfiguration();
            }
        }
        public static bool IsARCPairingDone
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.IsARCPairingDone;
            }

            set
            {
                appConfiguration.IsARCPairingDone = value;
                SaveAppConfiguration();
            }
        }
        public static RateTheAppState RateTheAppState
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.RateTheAppState;
            }

            set
            {
                appConfiguration.RateTheAppState = value;
                SaveAppConfiguration();
            }
        }
        /// <summary>
        /// This is backed by the NumberOfAppLaunches field. It starts at 0, and nothing in this
        /// class increments it.
        /// </summary>
        public static int NumberOfAppLaunchesAfterInitialSetup
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.NumberOfAppLaunches;
            }

            set
            {
                appConfiguration.NumberOfAppLaunches = value;
                SaveAppConfiguration();
            }
        }
        /// <summary>
        /// The setter is also used by InitAppConfiguration to fill in a missing first-launch time.
        /// </summary>
        public static DateTime TimestampOfFirstLaunch
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.TimestampOfFirstLaunch;
            }

            set
            {
                appConfiguration.TimestampOfFirstLaunch = value;
                SaveAppConfiguration();
            }
        }
        /// <summary>
        /// AppStatus reads this once in its static constructor and writes it back through
        /// SetAppMode.
        /// </summary>
        public static ApplicationMode AppMode
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.AppMode;
            }

            set
            {
                appConfiguration.AppMode = value;
                SaveAppConfiguration();
            }
        }
        public static bool IsAlert
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.IsAlert;
            }

            set
            {
                appConfiguration.IsAlert = value;
                SaveAppConfiguration();
            }
        }
        public static bool IsLock
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.IsLock;
            }

            set
            {
                appConfiguration.IsLock = value;
                SaveAppConfiguration();
            }
        }
        /// <summary>
        /// The title and text default to "Version Check" and "Application is Locked." when the
        /// record is first created.
        /// </summary>
        public static string MessageTitle
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.MessageTitle;
            }

            set
            {
                appConfiguration.MessageTitle = value;
                SaveAppConfiguration();
            }
        }
        public static string MessageText
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.MessageText;
            }

            set
            {
                appConfiguration.MessageText = value;
                SaveAppConfiguration();
            }
        }
        public static bool IsMaxVolumeAlertBlocked
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.IsMaxVolumeAlertBlocked;
            }

            set
            {
                appConfiguration.IsMaxVolumeAlertBlocked = value;
                SaveAppConfiguration();
            }
        }
        /// <summary>
        /// This is exposed under a different name from the DeviceId field it reads and writes.
        /// </summary>
        public static string DeviceIdentifier
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.DeviceId;
            }

            set
            {
                appConfiguration.DeviceId = value;
                SaveAppConfiguration();
            }
        }

        public static bool IsSeparatePairing
        {
            get
            {
                SyncronizeWithDB();
                return appConfiguration.IsSeparatePairing;
            }

            set
            {
                appConfiguration.IsSeparatePairing = value;
                SaveAppConfiguration();
            }
        }


    }
}
