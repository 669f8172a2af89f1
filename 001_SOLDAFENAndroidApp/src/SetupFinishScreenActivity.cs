/*
 * Shows the last setup screen, whose finish button ends setup and returns to HomeScreenActivity.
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
    [Activity(Label = "SetupScreen6Activity", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/Theme.Default")]
	public class SetupFinishScreenActivity : ActionBarBaseActivity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			InitializeActionBar (Resource.Mipmap.logo_main_page, true);
			SetContentView (Resource.Layout.SetupScreen6Layout);

			textViewSetupText1 = FindViewById<TextView> (Resource.Id.textView_setupScreen6Text1);
			textViewSetupText1.Typeface = RCFontManager.Body;
			_buttonSetupFinish = FindViewById<Button> (Resource.Id.button_setupScreen6Finish);
			_buttonSetupFinish.Typeface = RCFontManager.Body;

			_buttonSetupFinish.Click += delegate {
				var intent = new Android.Content.Intent(this, typeof(HomeScreenActivity));
				// SetFlags replaces any flags before NewTask is added. ClearTop drops the
				// activities above an existing HomeScreenActivity.
				intent.SetFlags(ActivityFlags.ClearTop);
				intent.AddFlags(ActivityFlags.NewTask);
				// Clearing IsSetupRunning makes setup screens left in the back stack finish
				// themselves in their OnRestart.
				AppStatus.IsSetupRunning=false;
				StartActivity(intent);
				Finish();
			};
		}

		protected override void OnRestart ()
		{
			base.OnRestart ();
			// Closes this screen when setup was ended elsewhere while it was in the background.
			if (!AppStatus.IsSetupRunning) {
				Finish ();
			}
		}

		private Button _buttonSetupFinish;
		TextView textViewSetupText1;
	}
}
