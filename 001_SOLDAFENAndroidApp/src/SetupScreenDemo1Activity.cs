/*
 * Shows the first screen of the demo setup, reusing SetupScreen1Layout with the demo-mode button
 * hidden. The start button to SetupScreenDemo2Activity is the only way forward. The screen marks
 * setup as running, reports the Setup page with Demo status on each resume, and finishes on
 * restart once setup has ended.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using SOLDAFEN.Core;

namespace SOLDAFEN.AndroidApp
{
    [Activity(Label = "SetupScreen1Activity", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Default")]
	public class SetupScreenDemo1Activity : ActionBarBaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			InitializeActionBar (Resource.Mipmap.logo_main_page, true);
			SetContentView (Resource.Layout.SetupScreen1Layout);
		
			_textView_setupScreenTextView1 = FindViewById<TextView>(Resource.Id.textView_setupScreen1Text1);
			_textView_setupScreenTextView1.Typeface = RCFontManager.BodyBold;
			_textView_setupScreenTextView2 = FindViewById<TextView>(Resource.Id.textView_setupScreen1Text2);
			_textView_setupScreenTextView2.Typeface = RCFontManager.Body;
			_buttonSetupStartSetup = FindViewById<Button>(Resource.Id.button_setupScreen1StartSetup);
			_buttonSetupStartSetup.Typeface = RCFontManager.Body;
			_buttonDemoMode = FindViewById<Button>(Resource.Id.button_setupScreen1DemoMode);
			_buttonDemoMode.Typeface = RCFontManager.Body;
		
			_buttonSetupStartSetup.Click+= delegate {
				this.StartActivity(typeof(SetupScreenDemo2Activity));
			};
		
			// Invisible hides the button but keeps its space, so the shared layout's arrangement
			// does not shift.
			_buttonDemoMode.Visibility = ViewStates.Invisible;
			// Set here so that OnRestart in this screen and the later setup screens keeps them
			// open until setup ends.
			AppStatus.IsSetupRunning=true;
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			OmnitureTracker.TrackPage ("Setup", OmnitureTracker.Demo);
		}

		protected override void OnRestart ()
		{
			base.OnRestart ();
			if (!AppStatus.IsSetupRunning) {
				Finish ();
			}
		}

		private TextView _textView_setupScreenTextView1;
		private TextView _textView_setupScreenTextView2;
		private Button _buttonSetupStartSetup;
		private Button _buttonDemoMode;
	}
}
