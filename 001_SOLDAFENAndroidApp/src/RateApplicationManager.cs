/*
 * Decides when to ask the user to rate the app, shows a three-button dialog, and opens the store
 * page. The user's choice is stored in AppConfigurationManager.RateTheAppState, and Not Now also
 * sets a flag on the app instance. LaunchMarket tries the market URI first and falls back to the
 * web address.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Common.Core;
using Android.Content;
using Android.Net;
using SOLDAFEN.Core;

namespace SOLDAFEN.AndroidApp
{
	/// <summary>
	/// Rate Application 
	/// </summary>
	public class RateApplicationManager
	{

		/// <summary>
		/// The package name is appended to either prefix to form the full store address.
		/// </summary>
		private const string PlayStoreAddress = "market://details?id=";
		private const string HardCodedPlayStoreAddress = "http://play.google.com/store/apps/details?id=";

		private static readonly int LaunchesPerPrompt = 20;

		/// <summary>
		/// Decide if it is time to displayRateThe app pop-up and do it if it is.
		/// </summary>
		/// <param name="activityContext">Activity context.</param>
		public static void DisplayRateTheAppPopup(Activity activityContext)
		{
			// Once Not Now has been picked, no prompt appears while this flag stays true, whatever
			// the launch count.
			if(SOLDAFENApp.AppInstance.NotNowRatingSelected)
			{
				return;
			}

			RateTheAppState rateTheAppState = AppConfigurationManager.RateTheAppState;
			// Only NotRated allows a prompt, so Rated and NoThanks stop it for as long as they are
			// stored.
			if(rateTheAppState == RateTheAppState.NotRated)
			{
				int appLaunches = AppConfigurationManager.NumberOfAppLaunchesAfterInitialSetup;
				// For example, 40 % 20 is 0, so the dialog shows, while 41 gives 1 and it does
				// not. A count of 0 also passes this test.
				if (appLaunches % LaunchesPerPrompt == 0) {
					DisplayDialog (activityContext);
				}
			}
		}

		private static void DisplayDialog (Activity activityContext)
		{
			Dialog customDiaglog = null;

			// Lollipop and later get the Material light alert theme; older versions use the
			// default dialog style.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop) {
				customDiaglog = new Dialog (activityContext, Android.Resource.Style.ThemeMaterialLightDialogAlert);
			} else {
				customDiaglog = new Dialog (activityContext);
			}

			customDiaglog.SetContentView (Resource.Layout.rate_the_app_popup);

			// The platform title view can be missing, hence the null check. When it is found, the
			// title may wrap over several lines.
			var textView  = (TextView)customDiaglog.FindViewById(Android.Resource.Id.Title);
			if (textView != null) {
				textView.SetSingleLine (false);
			}
			customDiaglog.SetTitle (Resource.String.dialog_title);

			TextView mBody = customDiaglog.FindViewById<TextView > (Resource.Id.textView);
			Button btnOK = customDiaglog.FindViewById<Button >(Resource.Id.PopUp_OK);
			Button btnNotNow = customDiaglog.FindViewById<Button >(Resource.Id.PopUp_Not_Now);
			Button btnNoThanks = customDiaglog.FindViewById<Button >(Resource.Id.PopUp_No_Thanks);

			mBody.SetText(Resource.String.rate_the_app_message);
			btnOK.SetText (Resource.String.rate_yes);
			btnNotNow.SetText (Resource.String.rate_not_now);
			btnNoThanks.SetText (Resource.String.rate_no_thanks);

			mBody.Typeface = RCFontManager.Body;
			btnOK.Typeface = RCFontManager.Body;
			btnNotNow.Typeface = RCFontManager.Body;
			btnNoThanks.Typeface = RCFontManager.Body;

			// Yes records the rating with the current app mode, opens the store, and stores Rated
			// so the prompt stops.
			btnOK.Click += delegate {
				if (AppStatus.AppMode == ApplicationMode.Demo) {
					OmnitureTracker.TrackRateApp("demo");
				} else {
					OmnitureTracker.TrackRateApp("connected");
				}
				LaunchMarket(activityContext);
				AppConfigurationManager.RateTheAppState = RateTheAppState.Rated;
				customDiaglog.Cancel();
			};

			btnNotNow.Click += delegate {
				// Not Now keeps NotRated, so only the app-instance flag holds the prompt back.
				AppConfigurationManager.RateTheAppState = RateTheAppState.NotRated;
				SOLDAFENApp.AppInstance.NotNowRatingSelected = true;
				customDiaglog.Cancel();
			};

			btnNoThanks.Click += delegate {
				AppConfigurationManager.RateTheAppState = RateTheAppState.NoThanks;
				customDiaglog.Cancel();
			};

			// The back key cannot close the dialog, so one of the three buttons must be used.
			customDiaglog.SetCancelable(false);

			// Showing is skipped when the activity is finishing, because the dialog would attach
			// to a window that is going away.
			if ( !activityContext.IsFinishing ) {
				customDiaglog.Show ();
			}
        }

		public static void LaunchMarket(Activity activityContext) 
		{
			var uri = Android.Net.Uri.Parse(PlayStoreAddress + activityContext.PackageName);
			var intent = new Intent( Intent.ActionView, uri );
			// NoHistory keeps the store page out of the back stack, and NewDocument with
			// MultipleTask opens it as a task of its own.
			intent.AddFlags (ActivityFlags.NoHistory | ActivityFlags.NewDocument | ActivityFlags.MultipleTask);

			try {
				activityContext.StartActivity( intent );
			}catch(ActivityNotFoundException ex){
				SoldafenTracer.Instance.Log(LogLevel.Error, "ActivityNotFoundException in LaunchMarket", ex);
				activityContext.StartActivity(new Intent( Intent.ActionView, Android.Net.Uri.Parse (RateApplicationManager.HardCodedPlayStoreAddress + activityContext.PackageName)));
			}

		}


	}
}
