/*
 * Shows the second setup screen, whose continue button opens ManualPairingScreenActivity. It also
 * holds a path through FindSRActivity, which is started for a result. Success opens
 * ListSRDevicesActivity. A failure that was not a back press shows a pairing-failed alert offering
 * a retry or demo mode, and the demo-mode alert in turn offers to quit. The screen reports
 * tracking on resume, continue and back press, and it closes on restart once setup is no longer
 * running.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using SOLDAFEN.Core;
using System;

namespace SOLDAFEN.AndroidApp
{
    [Activity(Label = "SetupScreen02Activity", ScreenOrientation = ScreenOrientation.Portrait, Theme="@style/Theme.Default")]
    public class SetupScreen02Activity : ActionBarBaseActivity
    {
        /// <summary>
        /// Request code that OnActivityResult matches for the FindSRActivity result.
        /// </summary>
        const int REQUEST_CONNECT_DEVICE = 1;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			InitializeActionBar (Resource.Mipmap.logo_main_page, true);
			SetContentView (Resource.Layout.SetupScreen2Layout);
		
			textViewSetupText1 = FindViewById<TextView> (Resource.Id.textView_setupScreen2Text1);
			textViewSetupText1.Typeface = RCFontManager.Body;
			textViewSetupText2 = FindViewById<TextView> (Resource.Id.textView_setupScreen2Text2);
			textViewSetupText2.Typeface = RCFontManager.Body;
			textViewSetupText3 = FindViewById<TextView> (Resource.Id.textView_setupScreen2Text3);
			textViewSetupText3.Typeface = RCFontManager.Body;
		
			_buttonSetup2ScreenContinue = FindViewById<Button> (Resource.Id.button_setupScreen2Continue);
			_buttonSetup2ScreenContinue.Typeface = RCFontManager.Body;
		
			_buttonSetup2ScreenContinue.Click += delegate {
				NavigateToManualPairingScreen();
				OmnitureTracker.TrackSetup ( OmnitureTracker.Continue );

			};
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			OmnitureTracker.TrackPage ("Setup", OmnitureTracker.Connected);
		}

        void NavigateToManualPairingScreen()
        {
            Intent intent = new Intent(this, typeof(ManualPairingScreenActivity));
			this.StartActivity (intent);
        }

        void NavigateToFindSRActivity()
        {
			Intent intent = new Intent (this, typeof(FindSRActivity));
			// Started for a result so that OnActivityResult can pick the next step.
			this.StartActivityForResult (intent, REQUEST_CONNECT_DEVICE);
        }

        void NavigateToListSRDevicesActivity()
        {
            this.StartActivity(typeof(ListSRDevicesActivity));
        }


		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			switch (requestCode) {
			case REQUEST_CONNECT_DEVICE:
				if(resultCode == Result.Ok) {
					NavigateToListSRDevicesActivity ();
				}
				else if(resultCode == Result.Canceled){
					// A missing result intent counts as a back press, and a missing extra defaults
					// to true. The failure alert therefore appears only when BACK_PRESSED is
					// explicitly false.
					var isBackPressed = data == null || data.GetBooleanExtra (SOLDAFENConstants.BACK_PRESSED,true);
					if(!isBackPressed){
						ShowBTPairingFailedAlert ();
					}
				}
				break;
			}
		}

		protected override void OnRestart ()
		{
			base.OnRestart ();
			if (!AppStatus.IsSetupRunning) {
				Finish ();
			}
		}

		void NavigateToHomeScreen(){
			var intent = new Android.Content.Intent(this, typeof(HomeScreenActivity));
			intent.AddFlags(ActivityFlags.ClearTop);
			intent.AddFlags(ActivityFlags.NewTask);
			StartActivity(intent);
			Finish ();
		}

		private void ShowBTPairingFailedAlert()
		{
			AlertDialog.Builder builder = new AlertDialog.Builder (this)
				.SetPositiveButton (Resources.GetString (Resource.String.StringFindSRAlertB3Button), (sender, args) => {
					// Retrying starts FindSRActivity for a result again, while the negative button
					// moves on to the demo-mode alert.
					NavigateToFindSRActivity ();
				}).SetNegativeButton (Resources.GetString (Resource.String.StringFindSRAlertB4Button), (sender, args) => {
					ShowDemoModeAlert ();
				}).SetMessage(Resources.GetString( Resource.String.StringFindSRAlert3Message))
					.SetTitle (Resources.GetString( Resource.String.StringFindSRAlert3Title)); 
			// Not cancelable, so the user must pick one of the two buttons.
			builder.SetCancelable (false);
			builder.Show ();
		}

		private void ShowDemoModeAlert(){
			AlertDialog.Builder builder = new AlertDialog.Builder (this)
				.SetPositiveButton (Resources.GetString (Resource.String.StringSRAlert2Button), (sender, args) => {
					// Demo mode is set before going home, and NavigateToHomeScreen also finishes
					// this screen.
					ActionBarBaseActivity.SetAppMode(ApplicationMode.Demo);
					NavigateToHomeScreen();
			}).SetNegativeButton (Resources.GetString (Resource.String.StringFindquitappAlertB2Button), (sender, args) => {
					// Quitting clears the setup flag and sets IsQuitAppCalled, then finishes this
					// activity.
					AppStatus.IsSetupRunning=false;
					AppStatus.IsQuitAppCalled=true;
					Finish();
				
			}).SetMessage(Resources.GetString( Resource.String.StringDemoModeAlert5Message))
				.SetTitle (Resources.GetString( Resource.String.StringDemoModeAlert5Title));
			AlertDialog alert = builder.Create();
			// Both settings keep a tap outside or the back key from closing the alert without a
			// choice.
			alert.SetCanceledOnTouchOutside(false);
			alert.SetCancelable(false);
			alert.Show();
		}

		public override void OnBackPressed ()
		{
			base.OnBackPressed ();
			Finish ();
			// A setup cancel is reported after the screen finishes.
			OmnitureTracker.TrackSetup (OmnitureTracker.Cancel);
		}

		private Button _buttonSetup2ScreenContinue;
		TextView textViewSetupText1;
		TextView textViewSetupText2;
		TextView textViewSetupText3;
    }
}
