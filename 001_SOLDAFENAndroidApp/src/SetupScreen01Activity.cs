/*
 * Shows the first setup screen. From here the user either starts the pairing setup in
 * SetupScreen02Activity or switches the app to demo mode and goes home. On creation it marks setup
 * as running and stops pending requests. AppStatus.NewSetupInsideApp decides whether the action
 * bar shows its back arrow and whether the Bluetooth service is stopped before setup begins.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using SOLDAFEN.Core;

namespace SOLDAFEN.AndroidApp
{
    [Activity(Label = "SetupScreen01Activity", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Default")]
	public class SetupScreen01Activity : ActionBarBaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// The back arrow is shown only when setup was opened from inside the app.
			if (AppStatus.NewSetupInsideApp) {
				InitializeActionBar (Resource.Mipmap.logo_main_page, true);
			} else {
				InitializeActionBar (Resource.Mipmap.logo_main_page, false);
			}
			SetContentView (Resource.Layout.SetupScreen1Layout);
		
			textViewSetupText1 = FindViewById<TextView> (Resource.Id.textView_setupScreen1Text1);
			textViewSetupText1.Typeface = RCFontManager.BodyBold;
			textViewSetupText2 = FindViewById<TextView> (Resource.Id.textView_setupScreen1Text2);
			textViewSetupText2.Typeface = RCFontManager.Body;
			_buttonSetupStartSetup = FindViewById<Button> (Resource.Id.button_setupScreen1StartSetup);
			_buttonSetupStartSetup.Typeface = RCFontManager.Body;
			_buttonSetupStartSetup.Click += delegate {
				BeginSetupClicked();
			};
			_buttonDemoMode = FindViewById<Button> (Resource.Id.button_setupScreen1DemoMode);
			_buttonDemoMode.Typeface = RCFontManager.Body;
			_buttonDemoMode.Click += delegate {
				DemoModeClicked ();
			};
			AppStatus.IsSetupRunning=true;
			ActionBarBaseActivity.StopAllRequests();
		}

		private void BeginSetupClicked()
		{
			// The Bluetooth service is stopped only when setup did not start from inside the app,
			// and the flag is then cleared either way.
			if(!AppStatus.NewSetupInsideApp){
				BTCommunicationManager.Instance.StopBluetoothService ();
			}
			AppStatus.NewSetupInsideApp = false;
			this.StartActivity (typeof(SetupScreen02Activity));
			OmnitureTracker.TrackSetup ("begin_setup");
		}

		private void DemoModeClicked(){
			ActionBarBaseActivity.SetAppMode (ApplicationMode.Demo);
			// Clearing IsSetupRunning lets any setup screens still in the back stack finish when
			// they restart.
			AppStatus.IsSetupRunning = false;
			var intent = new Android.Content.Intent(this, typeof(HomeScreenActivity));
			intent.AddFlags(ActivityFlags.ClearTop);
			intent.AddFlags(ActivityFlags.NewTask);
			StartActivity(intent);
			Finish ();
			OmnitureTracker.TrackSetup ("demo_mode");
		}

		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			Finish ();
		}

		protected override void OnRestart ()
		{
			base.OnRestart ();
			if (!AppStatus.IsSetupRunning) {
				Finish ();
			}
		}
		private Button _buttonSetupStartSetup;
		private Button _buttonDemoMode;
		TextView textViewSetupText1;
		TextView textViewSetupText2;
	}
}
