/*
 * Drives the manual Bluetooth pairing step of setup. The user is sent to the system Bluetooth
 * settings while a one-second poll looks for a paired device. Once a device is found, the activity
 * connects to it and, on success, moves on to ConnectToSRActivity. The checkingIfUserPaired flag
 * gates the poll, and AppStatus.IsSetupRunning and ManualPairingInProgress decide on restart
 * whether to keep waiting or close. Before the user leaves, an existing shared pairing channel is
 * reapplied if one was reported when the screen was created.
 */
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Autofac;
using Common.Core;
using SOLDAFEN.Core;
using System;
using Environment = Android.OS.Environment;

namespace SOLDAFEN.AndroidApp
{
    [Activity(Label = "ManualPairingScreenActivity", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Default")]
	public class ManualPairingScreenActivity : ActionBarBaseActivity, IBTStateListener
	{
		/// <summary>
		/// Gates the poll in CheckIfUserPaired: once it is false, the next scheduled check returns
		/// without rescheduling.
		/// </summary>
		bool checkingIfUserPaired = false;
		Handler delayHandler;
		/// <summary>
		/// Set by ConnectToDevice and read in Connected to store the last connected address.
		/// </summary>
		BluetoothDevice device = null;
		TextView textViewSetupText1;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			InitializeActionBar (Resource.Mipmap.logo_main_page, true);
			SetContentView (Resource.Layout.ManualPairingScreenLayout);

			textViewSetupText1 = FindViewById<TextView> (Resource.Id.textView_manualPairingText1);
			textViewSetupText1.Typeface = RCFontManager.Body;
			Button buttonSearchSR = FindViewById<Button> (Resource.Id.buttonSearchSR);
			buttonSearchSR.Typeface = RCFontManager.Body;

			_sharedPairingChannel = new SharedPairingChannel ();
			ResolveContainerObjects ();
			// ResolveContainerObjects must run first, since _sharedInstance is used here.
			_IsPairingChannelAvailable = _sharedInstance.IsPairingChannelExists ();
		
			buttonSearchSR.Click += delegate {
				if (_IsPairingChannelAvailable) {
					_sharedPairingChannel.SetExistingPairingChannel ();
				}
				NavigateToBTSettings ();
			};

			AppStatus.IsSetupRunning = true;
		}

		// CheckIfUserPaired--->BTUtils.CheckIfAnyDeviceIsPaired--->ConnectToDevice
		protected override void OnResume ()
		{
			base.OnResume ();
			// Clearing the flag makes a pending poll end at its next tick.
			checkingIfUserPaired = false;
		}

		protected override void OnRestart ()
		{
			base.OnRestart ();
			if (!AppStatus.IsSetupRunning) {
				Finish ();
				return;
			}

			// Returning here when pairing was never started or has already completed closes the
			// screen; otherwise the poll is restarted.
			if (!AppStatus.ManualPairingInProgress) {
				Finish ();
				return;
			}
			checkingIfUserPaired = true;
			CheckIfUserPaired ();
		}

		private void NavigateToBTSettings ()
		{
			AppStatus.ManualPairingInProgress = true;
			checkingIfUserPaired = true;
			CheckIfUserPaired ();
			Intent intent = new Intent ();
			// NoHistory keeps the settings screen out of the back stack once it is left.
			intent.SetFlags (ActivityFlags.NoHistory);
			intent.SetAction (Android.Provider.Settings.ActionBluetoothSettings);
			StartActivity (intent);
		}

		public void Connected ()
		{
			SoldafenTracer.Instance.Log (LogLevel.Info, "Connected to Smart Relay");
			AppStatus.ManualPairingInProgress = false;
			AppConfigurationManager.LastConnectedDevice = device.Address;
			this.StartActivity (typeof(ConnectToSRActivity));
		}

		public void ConnectionFailed ()
		{
			SoldafenTracer.Instance.Log (LogLevel.Info, "Could not connect to device!!");
		}

		void CheckIfUserPaired ()
		{
			if (checkingIfUserPaired) {
				SoldafenTracer.Instance.Log (LogLevel.Info, "Checking if user paired...");
				// This local shadows the device field, which is set only in ConnectToDevice.
				var device = BTUtils.CheckIfAnyDeviceIsPaired ();
				if (device != null) {
					ConnectToDevice (device.Address);
					checkingIfUserPaired = false;
				} else {
					delayHandler = null;
					delayHandler = new Handler ();
					// Reschedules itself on the current thread's looper every 1000 ms until a
					// paired device is found or the flag is cleared.
					delayHandler.PostDelayed (CheckIfUserPaired, 1000);
				}
			}
		}

		private void ConnectToDevice (string deviceAddr)
		{
			device = BluetoothAdapter.DefaultAdapter.GetRemoteDevice (deviceAddr);
			// The listener is set before Connect so that Connected or ConnectionFailed reach this
			// activity.
			BTCommunicationManager.Instance.BtStateListener = this;
			BTCommunicationManager.Instance.Connect (this, device);
			OmnitureTracker.TrackSetup ("repair");
		}



		private bool _IsPairingChannelAvailable = false;
		private SharedPairingChannel _sharedPairingChannel;
		private ISharedPairingChannel _sharedInstance;
		void ResolveContainerObjects ()
		{
			using( var scope = Common.Core.IoC.IoCContainer.BeginLifetimeScope()) {
				_sharedInstance= scope.Resolve<ISharedPairingChannel>();
			}
		}
	}
}
