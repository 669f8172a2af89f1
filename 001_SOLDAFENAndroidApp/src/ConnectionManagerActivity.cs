/*
 * Connects to a Bluetooth device and reacts to the result through the IBTStateListener callbacks
 * Connected and ConnectionFailed. OnCreate picks the target. With the Reconnecting extra it uses
 * the last connected device. Otherwise it takes the last paired device if it is still paired, else
 * the first paired device, and goes to setup when none are paired. ConnectToDevice registers this
 * activity as the listener on the shared BTCommunicationManager before each connect, so the
 * callbacks land here. A failure gets at most one automatic retry, then leads to the Bluetooth
 * check or a could-not-connect dialog. ConnectionCanceledByUser, set by the back key, blocks
 * navigation from callbacks that arrive later.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using SOLDAFEN.Core;
using Common.Core;
using Android.Bluetooth;

namespace SOLDAFEN.AndroidApp
{
	[Activity (Label = "ConnectionManagerActivity", Theme = "@style/Theme.Default",ScreenOrientation=ScreenOrientation.Portrait)]
	public class ConnectionManagerActivity : ActionBarBaseActivity, IBTStateListener
	{
		const int REQUEST_ENABLE_BT = 2;
		/// <summary>
		/// Starts at 1 for each activity instance. The first ConnectionFailed decrements it to 0
		/// and may retry, and a second failure finds 0 and takes the give-up branch. Nothing here
		/// resets it, so a failure after the dialog's Retry goes straight to the give-up branch
		/// again.
		/// </summary>
		int connectionRetryCount = 1;
		/// <summary>
		/// Set only in StartApplication. On the reconnecting path it stays unset, and retries fall
		/// through to LastConnectedDevice instead.
		/// </summary>
		string deviceAddrToConnect;
		bool reconnecting;
		bool ConnectionCanceledByUser;
		BluetoothDevice device;
		TextView textViewConnectToSR;
        Dialog customDialog;

		
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			InitializeActionBar(Resource.String.RC_TXT_CONNECTING,false);

			SetContentView(Resource.Layout.ConnectionManager);
			
			textViewConnectToSR=FindViewById<TextView>(Resource.Id.connectToIcon);
			textViewConnectToSR.Typeface = RCFontManager.Body;
			
			ConnectionCanceledByUser = false;
			// A missing extra counts as false, which means a fresh start.
			reconnecting = Intent.GetBooleanExtra ("Reconnecting", false);
			
			if (reconnecting) {
				ConnectToDevice(AppConfigurationManager.LastConnectedDevice);
			} else {
				// A fresh start clears any leftover app-wide reconnecting flag.
				if (AppStatus.AppReconnecting) {
					AppStatus.AppReconnecting = false;
				}
				StartApplication();
			}
		}
		
		void StartApplication() {
			string preferedDeviceAddr = null;
			if (BTUtils.GetPairedSRCount()>0) {
				preferedDeviceAddr = BTUtils.GetLastPairedDeviceAddress();

				// The stored address is used only if the system still lists it as paired.
				// Otherwise the first entry of the paired list is tried.
				if (BTUtils.CheckIfDeviceIsPaired(preferedDeviceAddr)) {
					deviceAddrToConnect=preferedDeviceAddr;
					ConnectToDevice(preferedDeviceAddr);
				} else {
					var devices = BTUtils.GetPairedDevices ();
					preferedDeviceAddr = devices.First ().Address;
					// CheckBluetoothAddress validates only the address format. An address that
					// fails it leaves the screen waiting, with no connect started.
					if (BluetoothAdapter.CheckBluetoothAddress (preferedDeviceAddr)) {
						deviceAddrToConnect = preferedDeviceAddr;
						ConnectToDevice (preferedDeviceAddr);
					}
				}
			} else {
				NavigateToSetupScreen();
			}
		}
		
		/// <summary>
		/// When the user comes back to this activity after it was stopped, it closes instead of
		/// showing the connecting screen again.
		/// </summary>
		protected override void OnRestart() {
			base.OnRestart();
			this.Finish();
		}
		
		protected override void OnStop() {
			base.OnStop();
			// Dismisses the failure dialog when the activity stops so it is not left attached to a
			// window that is no longer visible.
			if (customDialog != null && customDialog.IsShowing)
				customDialog.Dismiss();
		}
		
		void ConnectToDevice(string addr)
		{
			device = BluetoothAdapter.DefaultAdapter.GetRemoteDevice(addr);
			// The listener must be set before Connect so the result callbacks reach this instance.
			// Because the manager is a single shared instance, the activity that set it last
			// receives them.
			BTCommunicationManager.Instance.BtStateListener = this;
			BTCommunicationManager.Instance.Connect (this, device);
		}
		
		void NavigateToSetupScreen()
		{
			if (!ConnectionCanceledByUser) {
				StartActivity (typeof(SetupScreen01Activity));
			}
		}
		
		void NavigateToHomeScreen()
		{
			if (!ConnectionCanceledByUser) {
				Intent homeIntent = new Intent (this, typeof(HomeScreenActivity));
				homeIntent.AddFlags (ActivityFlags.ClearTop);
				homeIntent.AddFlags (ActivityFlags.NewTask);
				this.StartActivity (homeIntent);
				this.Finish ();
			}
		}
		
		//Interface IBTStateListener implementations
		public void Connected()
		{
			// The progress indicator is dismissed even if the user cancelled. Only the navigation
			// is skipped.
			ProgressIndicator.Dismiss();
			SoldafenTracer.Instance.Log(LogLevel.Info,"Connected to Smart Relay");
			if (!ConnectionCanceledByUser) {
				// Stores the address so that later launches with the Reconnecting extra connect to
				// this device.
				AppConfigurationManager.LastConnectedDevice = device.Address;
				Intent connectToSRIntent = new Intent (this, typeof(ConnectToSRActivity));
				connectToSRIntent.AddFlags (ActivityFlags.ClearTop);
				this.StartActivity (connectToSRIntent);
				this.Finish ();
			}
		}
		
		public void ConnectionFailed()
		{
			if (!ConnectionCanceledByUser) {
				TryToConnectAgain();
				SoldafenTracer.Instance.Log(LogLevel.Info,"Could not connect to device!!");
			}
		}
		
		void TryToConnectAgain(){
			// Example: with the count at 1, the first failure retries and sets it to 0. The next
			// failure goes to the else branch.
			if (connectionRetryCount > 0) {
				connectionRetryCount--;
				SoldafenTracer.Instance.Log(LogLevel.Info,"Checking if user paired...");
				if (BTUtils.CheckIfDeviceIsPaired(deviceAddrToConnect)) {
					ConnectToDevice(deviceAddrToConnect);
				}
				else if(reconnecting)
				{
					ConnectToDevice(AppConfigurationManager.LastConnectedDevice);
				}
			}
			else {
				ProgressIndicator.Dismiss();
				// If BluetoothOnforDevice returns false, control goes back to
				// BluetoothCheckActivity for the enable flow. Otherwise the could-not-connect
				// dialog is shown.
				if (!BluetoothOnforDevice()) {
					Intent bluetoothCheckIntent = new Intent (this, typeof(BluetoothCheckActivity));
					bluetoothCheckIntent.AddFlags (ActivityFlags.ClearTop);
					this.StartActivity (bluetoothCheckIntent);
				} else {
					ShowCouldNotConnectAlert();
				}
			}
		}
		
		void ShowCouldNotConnectAlert()
		{
			if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop) {
				customDialog = new Dialog (this, Android.Resource.Style.ThemeMaterialLightDialogAlert);
			} else {
				customDialog = new Dialog (this);
			}
			customDialog.SetContentView (Resource.Layout.RC_Custom_Alert_Dialog);
			var titleView = (TextView)customDialog.FindViewById(Android.Resource.Id.Title);
			if (titleView != null)
				titleView.SetSingleLine (false);

			var messageTextView = customDialog.FindViewById<TextView> (Resource.Id.alertMessage);
			var btnYes = customDialog.FindViewById<Button> (Resource.Id.alertOpenARC);
			var btnNo = customDialog.FindViewById<Button> (Resource.Id.alertContinueRCLite);
			var btnQuit = customDialog.FindViewById<Button> (Resource.Id.alertQuitRC);

			messageTextView.Typeface = RCFontManager.Body;
			btnYes.Typeface = RCFontManager.Body;
			btnNo.Typeface = RCFontManager.Body;
			btnQuit.Typeface = RCFontManager.Body;



			btnYes.Text = this.Resources.GetString (Resource.String.RC_LBL_RETRY);

			btnYes.Click += (object sender, System.EventArgs e) => {
				// Retry stops the Bluetooth service first, then reconnects to the same target
				// chosen when the activity started.
				BTCommunicationManager.Instance.StopBluetoothService();
				if (reconnecting) {
					ConnectToDevice (AppConfigurationManager.LastConnectedDevice);
					if (customDialog != null && customDialog.IsShowing)
						customDialog.Dismiss ();
				} else {
					if (!BluetoothOnforDevice ()) {
						Intent bluetoothCheckIntent = new Intent (this, typeof(
							BluetoothCheckActivity));
						bluetoothCheckIntent.AddFlags (ActivityFlags.ClearTop);
						this.StartActivity (bluetoothCheckIntent);
					} else {
						ConnectToDevice (deviceAddrToConnect);
						if (customDialog != null && customDialog.IsShowing)
							customDialog.Dismiss ();
					}
				}
			};

			btnNo.Text = this.Resources.GetString (Resource.String.RC_TXT_ADD_AUDIO_ONLY_DEVICE);

			// Goes to setup unless the user cancelled. The dialog stays open and this activity is
			// not finished.
			btnNo.Click += (object sender, System.EventArgs e) => {
				NavigateToSetupScreen ();
			};

			// The ARC option appears only when ARC mode is on and ARC pairing is done. Otherwise
			// the third button is hidden and the alternative title and message are used.
			if(AppConfigurationManager.IsARCModeOn && AppConfigurationManager.IsARCPairingDone){
				btnQuit.Text = this.Resources.GetString (Resource.String.RC_TXT_OPEN_ARC_MODE);

				btnQuit.Click += (object sender, System.EventArgs e) => {
					SetAppMode (ApplicationMode.ARCMode);
					AppBaseActivity.TriggerArcCommand = true;
					AppStatus.PairedHISide = AppConfigurationManager.LastPairedHISide;
					NavigateToHomeScreen ();
					if (customDialog != null && customDialog.IsShowing)
						customDialog.Dismiss ();
					this.Finish ();
				};

				messageTextView.Text = this.Resources.GetString (Resource.String.RC_TXT_COULD_NOT_CONNECT_MSG);
				customDialog.SetTitle (this.Resources.GetString (Resource.String.RC_TXT_COULD_NOT_CONNECT));
			}else{
				messageTextView.Text = this.Resources.GetString (Resource.String.RC_TXT_COULD_NOT_CONNECT_SUBMSG);
				customDialog.SetTitle (this.Resources.GetString (Resource.String.RC_TXT_COULD_NOT_CONNECT_SUBTITLE));
				btnQuit.Visibility = ViewStates.Gone;
			}

			customDialog.SetCancelable (false);
			customDialog.SetCanceledOnTouchOutside (false);
			// The dialog is skipped while the activity is finishing, since its window may already
			// be going away.
			if (!this.IsFinishing) {
				customDialog.Show();
			}
		}

		public override void OnBackPressed()
		{
			base.OnBackPressed();
			// The flag is set after the base handling, so Connected and ConnectionFailed arriving
			// afterwards skip navigation and retries.
			ConnectionCanceledByUser = true;
		}		
	}
}
