/*
 * The Application object. In its constructor it publishes itself as AppInstance, connects the
 * command queue to the Bluetooth communication manager and records the version. OnCreate then sets
 * database platforms, paths and brand codes, builds the Autofac container, creates the tracers and
 * updates launch settings, in that order, because the tracers read the brand set earlier. On a
 * configuration change, the stored language is applied again.
 */
using System;
using Android.App;
using Common.Core;
using Android.Runtime;
using Xamarin;
using SOLDAFEN.Core;
using Android.Content;
using SQLite.Net.Platform.XamarinAndroid;
using System.IO;
using ARC.Core;
using Autofac;


namespace SOLDAFEN.AndroidApp
{
    [Application]
	public class SOLDAFENApp : Application
    {
        #region Properties
        public static SOLDAFENApp AppInstance { get; private set; }
        public bool NotNowRatingSelected;
        /// <summary>
        /// The bluetooth service instance.
        /// </summary>
        /// <value>The SR communication manager.</value>
        public ISRCommunicationManager SRCommunicationManager
        {
            // Returns the shared BTCommunicationManager instance, the same object the constructor
            // gives to CommandQueue.
            get { return BTCommunicationManager.Instance; }
        }

        bool isProgramNameEditting;

        public bool IsProgramNameEditting 
        {
            get{ return isProgramNameEditting;}
            set{ isProgramNameEditting = value; }
        }

        public string VersionName
        {
            get
            {
                // Reads the installed package's version name on every access. The constructor
                // copies it once into AppInformation.AppVersion.
                return PackageManager.GetPackageInfo(PackageName, 0).VersionName;
            }
        }

         public static Android.Content.Context ActivityContext { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Xamarin.Android needs this handle constructor to create the managed object for the
        /// Java-side application instance.
        /// </summary>
        public SOLDAFENApp(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
            AppInstance = this;
            this.IsProgramNameEditting = false;
            CommandQueue.CommManager = BTCommunicationManager.Instance;
			AppInformation.AppVersion = this.VersionName;
		}

        #endregion


        #region Methods
        /// <summary>
        /// application on create method initialize the values for application instance, which will be used application wide
        /// </summary>
        public override void OnCreate()
        {
            base.OnCreate();
            OmnitureTracker.SetApplicationContext(this.ApplicationContext);

            //Sqlite configuration start
            SOLDAFENDatabase.Platform = new SQLitePlatformAndroid();
            // Both databases live in the app's personal folder, each under its own file name from
            // Constants.
            SOLDAFENDatabase.DbPath = Path.Combine(global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Personal), Constants.DbSOLDAFENName);

            ARCDatabase.Platform = new SQLitePlatformAndroid();
            ARCDatabase.DbPath = Path.Combine(global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.Personal), Constants.DbARCName);

            // Brand codes are set before the tracers are created, because the tracers receive
            // SOLDAFENDatabase.Brand as a string.
            ARCDatabase.Brand = ARC.Core.EnumBrandCode.EasyPix;
            SOLDAFENDatabase.Brand = SOLDAFEN.Core.EnumBrandCode.EasyPix;
			AppInformation.SRVendorCode = SOLDAFEN.Core.EnumBrandCode.Softaid;
			AppInformation.AppBrandCode = SOLDAFEN.Core.EnumBrandCode.Softaid;

			//autofac inversion of control code
			RegisterTypes();

			// The tracers are created here, after RegisterTypes. SoldafenTracer.Instance is used only
			// from this point on.
			SOLDAFEN.Core.SoldafenTracer.GetInstance(InitializeInsights, SOLDAFENDatabase.Brand.ToString());
			ARC.Core.ArcTracer.GetInstance(InitializeInsights, SOLDAFENDatabase.Brand.ToString());
            SoldafenTracer.Instance.Log(LogLevel.Info, "start tracing");
            // Counts each launch of the process, since OnCreate runs once per application start.
            AppConfigurationManager.NumberOfAppLaunchesAfterInitialSetup += 1;
			AppConfigurationManager.IsSeparatePairing = false;
		}


        //register all services with the container
        private void RegisterTypes()
        {
            var builder = new ContainerBuilder();
            // The version fetcher and the pairing channel are single instances for the container's
            // lifetime, so every Resolve returns the same pairing channel. A player is created
            // once per lifetime scope.
            builder.RegisterType<VersionDataFetcher>().As<IVersionDataFetcher>().SingleInstance();
            builder.RegisterType<Player>().As<IPlayer>().InstancePerLifetimeScope();
            builder.RegisterType<SharedPairingChannel>().As<ISharedPairingChannel>().SingleInstance();
            // Stored globally so that later Resolve and BeginLifetimeScope calls work. This must
            // run before anything resolves from the container.
            Common.Core.IoC.IoCContainer = builder.Build();
        }

        private void InitializeInsights()
        {
            Insights.HasPendingCrashReport += (sender, isStartupCrash) =>
            {
                // Only a startup crash report is purged, and Wait blocks until the purge finishes.
                // Other pending reports are left alone.
                if (isStartupCrash)
                {
                    Insights.PurgePendingCrashReports().Wait();
                }
            };

            String insightsKey = AppInformation.InsightsApiKey;
            Insights.Initialize(insightsKey, Android.App.Application.Context);
        }

        public override void OnTerminate()
        {
            base.OnTerminate();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
			// Applies the stored language again after the system configuration changes.
			LocalizationManager.UpdateLanguage(this);
        }
        #endregion
    }
}
