/*
 * Wraps the Adobe Mobile SDK for usage analytics and holds the string constants that screens pass
 * as page names and action values. SetApplicationContext hands the Android context to the SDK's
 * Config. StartTracking and StopTracking resume and pause lifecycle data collection.
 * EnableTracking and DisableTracking switch the privacy status and record the choice as an action.
 * TrackInitialDeviceConfiguration reports the HI and SR details as one action, and only while
 * usage statistics are enabled in AppConfigurationManager.
 */
using Com.Adobe.Mobile;
using System.Diagnostics.CodeAnalysis;
using SOLDAFEN.Core;
using System.Collections.Generic;
using Android.Content;
using Java.Lang;

namespace SOLDAFEN.AndroidApp
{
	/// <summary>
	/// Defines Constants for Screen Names , Events, Platform and Channel.So that participating applications can use the same constants.
	/// </summary>
	public static class  OmnitureTracker
	{
		#region Web Analytics Naming Convention Constants

		#region Screen Names
		/// <summary>
		/// Page-name values. The setup screens pass the literal "Setup", which equals SetupScreen.
		/// </summary>
		public const string ProgramScreen="Programs";
		public const string SpatialConfiguratorScreen="Spatial Configurator";
		public const string Settingspage="Settings";
		public const string LanguageScreen="Language";
		public const string EasyTekHelpScreen="easyTek Help";
		public const string StandAloneScreen="Stand alone mode";
		public const string TransmitterScreen="Transmitter";
		public const string NewTransmitterScreen="New Transmitter";
		public const string VersionsScreen="Versions";

		// Setup
		public const string SetupScreen="Setup";
		public const string HelpScreen="Help";
		public const string ImprintScreen="Imprint";
		public const string AppinfoScreen="App Info";
		public const string FAQScreen="FAQ";
		public const string LegalScreen="Legal Notice";
		public const string PrivacyScreen="Privacy Policy";
		public const string TermsScreen="Terms & Conditions";

		// Begin Setup options
		public const string Demo="demo";
		/// <summary>
		/// Application-status values: SetupScreen02Activity passes Connected and
		/// SetupScreenDemo1Activity passes Demo to TrackPage.
		/// </summary>
		public const string Connected="connected";

		// Promgram stuff
		public const string MicMuteON="mutemic_on";
		public const string MicMuteOFF="mutemic_off";
		public const string KeyLockON="keylock_on";
		public const string KeyLockOFF="keylock_off";
		// Setting
		public const string StandAloneON="standalone_on";
		public const string StandAloneOFF="standalone_off";
		public const string DemoModeON="demomode_on";
		public const string DemoModeOFF="demomode_off";

		// Spatial Configurator
		public const string All="360";
		/// <summary>
		/// Direction values for the spatial configurator; All is sent as "360" rather than as a
		/// word.
		/// </summary>
		public const string Top="top";
		public const string Left="left";
		public const string Right="right";
		public const string Back="back";

		//Setup
		public const string BeginSetup="begin_setup";
		/// <summary>
		/// Setup action values. The setup screens pass some of these as literals, such as
		/// "begin_setup", "demo_mode" and "repair", and others through Continue and Cancel.
		/// </summary>
		public const string Continue="continue";
		public const string Cancel="cancel";
		public const string Repair="repair";
		public const string DemoMode="demo_mode";
		public const string AddTransmitter="add_transmitter";
		public const string RemoveTransmitter="remove_transmitter";

		#endregion

		public static void StartTracking()
		{
			// Resumes the SDK's lifecycle data collection; StopTracking pauses it again.
			Com.Adobe.Mobile.Config.CollectLifecycleData();
		}

		public static void StopTracking()
		{
			Config.PauseCollectingLifecycleData();
		}

		public static void EnableTracking()
		{
			// Enable tracking
			Com.Adobe.Mobile.Config.PrivacyStatus = Com.Adobe.Mobile.MobilePrivacyStatus.MobilePrivacyStatusOptIn;

			// The privacy status is switched to opt-in before this action is sent. The action name
			// matches its ste.app.action context value.
			Dictionary<string, Java.Lang.Object> _contextData = new Dictionary<string, Java.Lang.Object>();
			_contextData.Add("ste.app.action", @"tracking_optin");
			Analytics.TrackAction(@"tracking_optin", _contextData);
		}

		public static void DisableTracking()
		{
			// Disable tracking

			Config.PrivacyStatus = Com.Adobe.Mobile.MobilePrivacyStatus.MobilePrivacyStatusOptOut;

			// The opt-out is recorded as an action after the privacy status changes, in the same
			// shape as EnableTracking.
			Dictionary<string,Java.Lang.Object> _contextData = new Dictionary<string,Java.Lang.Object>();
			_contextData.Add("ste.app.action",@"tracking_optout");
			Analytics.TrackAction(@"tracking_optout", _contextData);
		}

		public static void TrackPage(string page , string applicationstatus)
		{
		}

		public static void TrackInitialDeviceConfiguration(string appbrandname,string hibrandname,string devicetype,
			string supportedplatform, string hifirmwareversion , string srbrandname,string srfwversion,
			string hwversion,string wirelessaddress,string pairingmode,string hidevicename , string srActiveprograms ,
			string srdevicetype , string srsupportedplatform , string srhwversion , string srselectableprograms,
			string srtelecoil , string srmxlm , string srlineIn , string srphoneIn , string wirelessaddressCount )
		{
			// Nothing is sent when usage statistics are disabled. Every key below is distinct,
			// because Dictionary.Add throws on a duplicate key, and each string argument is
			// converted to a Java object for the SDK.
			if (AppConfigurationManager.IsUsageStatisticsEnabled) {

					Dictionary<string,Java.Lang.Object> _contextData = new Dictionary<string,Java.Lang.Object>();
					// HI
					_contextData.Add("ste.app.hi_brandname",hibrandname);
					_contextData.Add("ste.app.app_brandname",appbrandname);
					// The HI device type key takes the devicetype argument; the SR device type key
					// further down takes srdevicetype.
					_contextData.Add("ste.app.hi_devicetype",devicetype);
					_contextData.Add("ste.app.hi_supportedplatform",supportedplatform);
					_contextData.Add("ste.app.hi_fwversion",hifirmwareversion);
					_contextData.Add("ste.app.hi_wirelessaddress",wirelessaddress);
					_contextData.Add("ste.app.hi_monaural",pairingmode);
					_contextData.Add("ste.app.hi_devicename",hidevicename);

					// SR
					_contextData.Add("ste.app.sr_brandname",srbrandname);
					_contextData.Add("ste.app.sr_devicetype",srdevicetype);
					_contextData.Add("ste.app.sr_supportedplatform",srsupportedplatform);
					_contextData.Add("ste.app.sr_fwversion",srfwversion);
					_contextData.Add("ste.app.sr_hwrevision",srhwversion);
					_contextData.Add("ste.app.sr_activeprograms",srActiveprograms);
					_contextData.Add("ste.app.sr_selectableprograms",srselectableprograms);
					_contextData.Add("ste.app.sr_tcoil" , srtelecoil);
					_contextData.Add("ste.app.sr_mlxfm" , srmxlm);
					_contextData.Add("ste.app.sr_linein" , srlineIn);
					_contextData.Add("ste.app.sr_phoneprogram" , srphoneIn);
					_contextData.Add("ste.app.sr_wirelessaddesscount" , wirelessaddressCount);

					// All HI and SR values go out together as a single device_config action.
					Analytics.TrackAction("device_config", _contextData);

			}
		}

		public static void TrackSpatialConfigurator (string direction, string applicationStatus)
		{
		}

		public static void TrackTinnitusTherapyLevel(string therapystepvalue , string applicationStatus)
		{
		}

		public static void TrackKeylock(string keylock_status , string applicationStatus)
		{
		}

		public static void TrackDemoMode(string demoStatus , string applicationStatus)
		{
		}
			
		public static void TrackMicMute(string micmutestatus , string applicationStatus)
		{
		}

		public static void TrackRateApp(string applicationStatus)
		{
		}

		public static void TrackSystemInformation(string systeminformation)
		{
		}

		public static void TrackSetup(string status)
		{
		}

		public static void TrackBroadcastLevel(string broadcastlevel , string applicationStatus)
		{
		}

		public static void TrackLanguageChange(string language , string applicationStatus)
		{
		}
			
		public static void TrackStandAlone(string standAloneStatus , string applicationStatus)
		{
		}

		public static void TrackTransmitter(string transmitterStatus, string applicationStatus)
		{
		}

		public static void TrackScanningTransmitter(string applicationStatus)
		{
		}

		public static void TrackContactUs(string applicationstatus)
		{
		}

		[SuppressMessage("ReSharper", "InconsistentNaming")]
		public static void SetApplicationContext(Context ctxt)
		{
			// Hands the given Android context to the SDK's Config.
			Com.Adobe.Mobile.Config.SetContext(ctxt);
		}
		#endregion
	}
}
