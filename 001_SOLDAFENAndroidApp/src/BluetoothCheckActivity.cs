/*
 * Decides where the app goes once the Bluetooth adapter has been checked. With no adapter it shows
 * an alert whose OK button closes the activity. With the adapter off it asks the system to enable
 * it. With the adapter on it routes onward through NavigateToNextScreen, which reads stored
 * configuration. A refused enable request reaches OnActivityResult and opens a dialog offering ARC
 * mode, demo mode or quitting. Every path that leaves this screen finishes the activity, either
 * directly or in the dialog handler that navigates.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using SOLDAFEN.Core;
using Android.Bluetooth;

namespace SOLDAFEN.AndroidApp
{
	[Activity (Label = "BluetoothCheckActivity", Theme = "@style/Theme.Default", ScreenOrientation = ScreenOrientation.Portrait)]
	public class BluetoothCheckActivity : ActionBarBaseActivity
	{
		/// <summary>
		/// Request code for the enable prompt. OnActivityResult only acts when the result carries
		/// this code.
		/// </summary>
		const int REQUEST_ENABLE_BT = 1;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

            // Hide the App ActionBar/SupportActionBar for this activity
            SupportActionBar.Hide();
			
			// DefaultAdapter is null on hardware without Bluetooth, and that case takes the
			// not-available alert branch.
			BluetoothAdapter adapter = BluetoothAdapter.DefaultAdapter;
			if (adapter == null)
			{
				ShowBluetoothNotAvailableAlert();
			}
			else 
			{
				if (!adapter.IsEnabled)
				{
					var enableBtIntent = new Intent(BluetoothAdapter.ActionRequestEnable);
					// The answer arrives later in OnActivityResult, so this path does not navigate
					// here and the user's choice decides the next screen.
					StartActivityForResult(enableBtIntent,REQUEST_ENABLE_BT);
				}
				else
				{
					//connect to device
					NavigateToNextScreen();
				}
			}
		}

		private void NavigateToNextScreen()
		{
			// The demo flag is only consulted after a first pairing. A device that was never
			// paired always goes to setup, whatever the demo setting.
			if (AppConfigurationManager.IsSRPairedOnce)
			{
				if (AppConfigurationManager.IsInDemoMode)
				{
					StartAppInDemoMode();
				}
				else
				{
					NavigateToConnectionManagerActivity();
				}
			}
			else
			{
				NavigateToSetupScreen();
			}
		}

		private void StartAppInDemoMode()
		{
			ActionBarBaseActivity.SetAppMode (ApplicationMode.DemoMode);
			Intent homeIntent = new Intent (this, typeof(HomeScreenActivity));
			// ClearTop removes any activities above an existing HomeScreenActivity in the task, so
			// home starts from a clean stack.
			homeIntent.AddFlags (ActivityFlags.ClearTop);
			homeIntent.AddFlags (ActivityFlags.NewTask);
			this.StartActivity (homeIntent);
			this.Finish ();
		}

		private void NavigateToSetupScreen()
		{
			Intent setUpIntent = new Intent (this, typeof(SetupScreen01Activity));
			setUpIntent.AddFlags (ActivityFlags.ClearTop);
			this.StartActivity (setUpIntent);
			this.Finish ();
		}

		private void NavigateToConnectionManagerActivity()
		{
			Intent connectingIntent = new Intent (this, typeof(ConnectionManagerActivity));
			connectingIntent.AddFlags (ActivityFlags.ClearTop);
			this.StartActivity (connectingIntent);
			this.Finish ();
		}

		/// <summary>
		/// Unlike the other navigation helpers this one does not finish the activity. Each dialog
		/// handler that calls it calls Finish itself afterwards.
		/// </summary>
		private void NavigateToHomeScreen()
		{
			Intent homeIntent = new Intent (this, typeof(HomeScreenActivity));
			homeIntent.AddFlags (ActivityFlags.ClearTop);
			homeIntent.AddFlags (ActivityFlags.NewTask);
			this.StartActivity (homeIntent);
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);

			switch (requestCode)
			{
				case REQUEST_ENABLE_BT:
					// Any result other than Ok, including the user cancelling the system prompt,
					// leads to the demo-mode dialog rather than asking again.
					if (resultCode == Result.Ok)
					{
						//connect to device
						NavigateToNextScreen();
					}
					else
					{
						ShowDemoModeAlert();
					}
					break;
			}
		}

		private void ShowDemoModeAlert()
		{
			Dialog customDialog;
			// Lollipop and later use the material alert dialog theme, and older versions fall back
			// to the default Dialog theme.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop) {
				customDialog = new Dialog (this, Android.Resource.Style.ThemeMaterialLightDialogAlert);
			} else {
				customDialog = new Dialog (this);
			}
			customDialog.SetContentView (Resource.Layout.RC_Custom_Alert_Dialog);
			// The framework title view may be absent in the custom layout, hence the null check.
			// When present, it is allowed to wrap long titles.
			var titleView = (TextView)customDialog.FindViewById(Android.Resource.Id.Title);
			if (titleView != null)
				titleView.SetSingleLine (false);
			customDialog.SetTitle (this.Resources.GetString (Resource.String.ARCDialogTitle));
			var messageTextView = customDialog.FindViewById<TextView> (Resource.Id.alertMessage);
			// The message area is cleared and hidden, so this dialog shows only its title and
			// buttons.
			messageTextView.Text = "";
			messageTextView.Visibility = ViewStates.Gone;
			var btnYes = customDialog.FindViewById<Button> (Resource.Id.alertOpenARC);
			var btnNo = customDialog.FindViewById<Button> (Resource.Id.alertContinueRCLite);
			var btnQuit = customDialog.FindViewById<Button> (Resource.Id.alertQuitRC);

			messageTextView.Typeface = RCFontManager.Body;
			btnYes.Typeface = RCFontManager.Body;
			btnNo.Typeface = RCFontManager.Body;
			btnQuit.Typeface = RCFontManager.Body;

			// When ARC is available, three buttons are shown: open ARC, continue in demo mode, and
			// quit. Otherwise only continue and quit are shown, and the third button is hidden.
			if (SRStateManager.IsARCAvailable) {
				btnYes.Text = this.Resources.GetString (Resource.String.RC_TXT_OPEN_ARC_MODE);

				btnYes.Click += (object sender, System.EventArgs e) => {
					SetAppMode (ApplicationMode.ARCMode);
					// The ARC trigger and paired side are written to shared static state before
					// StartActivity, so they are already set when the home screen is created.
					AppBaseActivity.TriggerArcCommand = true;
					AppStatus.PairedHISide = AppConfigurationManager.LastPairedHISide;
					NavigateToHomeScreen ();
					if (customDialog != null && customDialog.IsShowing)
						customDialog.Dismiss ();
					this.Finish ();
				};

				btnNo.Text = this.Resources.GetString (Resource.String.RC_LBL_CONTINUE);

				btnNo.Click += (object sender, System.EventArgs e) => {
					SetAppMode (ApplicationMode.DemoMode);
					NavigateToHomeScreen ();
					if (customDialog != null && customDialog.IsShowing)
						customDialog.Dismiss ();
					this.Finish ();
				};

				btnQuit.Text = this.Resources.GetString (Resource.String.RC_TXT_QUIT);

				btnQuit.Click += (object sender, System.EventArgs e) => {
					// The quit flag is set before dismissing and finishing. No screen is started
					// on this path.
					AppStatus.IsQuitAppCalled = true;
					if (customDialog != null && customDialog.IsShowing)
						customDialog.Dismiss ();
					this.Finish();
				};

			} else {

				btnYes.Text = this.Resources.GetString(Resource.String.RC_LBL_CONTINUE);

				btnYes.Click += (object sender, System.EventArgs e) => {
					SetAppMode(ApplicationMode.DemoMode);
					NavigateToHomeScreen();
					if (customDialog != null && customDialog.IsShowing)
						customDialog.Dismiss ();
					this.Finish();
				};

				btnNo.Text = this.Resources.GetString(Resource.String.RC_TXT_QUIT);

				btnNo.Click += (object sender, System.EventArgs e) => {
					AppStatus.IsQuitAppCalled = true;
					if (customDialog != null && customDialog.IsShowing)
						customDialog.Dismiss ();
					this.Finish();
				};
				btnQuit.Visibility  = ViewStates.Gone;

			}

			// The dialog cannot be cancelled by the back key or by an outside touch, so one of the
			// buttons must be chosen.
			customDialog.SetCanceledOnTouchOutside (false);
			customDialog.SetCancelable (false);
			customDialog.Show();
		}

		private void ShowBluetoothNotAvailableAlert()
		{
			// The variable is declared first so the click lambda can capture it and dismiss the
			// same dialog that the builder chain creates.
			AlertDialog alertDialog = null;
			alertDialog = new AlertDialog.Builder(this)
				.SetPositiveButton(this.Resources.GetString(Resource.String.RC_BTN_OK),(sender, args) => {
					if (alertDialog != null && alertDialog.IsShowing)
						alertDialog.Dismiss();
					this.Finish();
				})
				.SetMessage(this.Resources.GetString(Resource.String.RC_TXT_BT_NOT_AVAILABLE_MSG))
				.SetTitle(this.Resources.GetString(Resource.String.ARCDialogTitle))
				.Create();
			// Outside touches do not dismiss the alert. The OK button dismisses it and closes the
			// activity.
			alertDialog.SetCanceledOnTouchOutside (false);
			alertDialog.Show();
		}
	}
}
