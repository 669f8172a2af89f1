/*
 * Shows the second demo setup screen, reusing SetupScreen2Layout. Continue opens
 * FindSRDemoActivity, and like the other setup screens this one finishes on restart once
 * AppStatus.IsSetupRunning has been cleared.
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
    [Activity(Label = "SetupScreen2Activity", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Default")]
	public class SetupScreenDemo2Activity : ActionBarBaseActivity
	{
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			InitializeActionBar (Resource.Mipmap.logo_main_page, true);
			SetContentView (Resource.Layout.SetupScreen2Layout);
		
			textViewSetupText1 = FindViewById<TextView>(Resource.Id.textView_setupScreen2Text1);
			textViewSetupText1.Typeface = RCFontManager.Body;
			textViewSetupText2 = FindViewById<TextView>(Resource.Id.textView_setupScreen2Text2);
			textViewSetupText2.Typeface = RCFontManager.Body;
			textViewSetupText3 = FindViewById<TextView>(Resource.Id.textView_setupScreen2Text3);
			textViewSetupText3.Typeface = RCFontManager.Body;
			_buttonSetupScreen2Continue = FindViewById<Button>(Resource.Id.button_setupScreen2Continue);
			_buttonSetupScreen2Continue.Typeface = RCFontManager.Body;
		
			// Unlike SetupScreen02Activity, continuing goes to the demo search screen instead of
			// manual pairing, and no setup step is tracked.
			_buttonSetupScreen2Continue.Click += delegate {
					this.StartActivity(typeof(FindSRDemoActivity));
			};
		}

		protected override void OnRestart ()
		{
			base.OnRestart ();
			if (!AppStatus.IsSetupRunning) {
				Finish ();
			}
		}

		private Button _buttonSetupScreen2Continue;
		TextView textViewSetupText1;
		TextView textViewSetupText2;
		TextView textViewSetupText3;
    }
}
