/*
 * Launcher screen that resets app-wide status flags and sets up the language when created. Each
 * time it resumes it starts tracking and runs a version check. An Alerted result waits for the
 * alert's OK. A Locked result stays here. Any other result schedules the next screen after
 * SPLASH_SCREEN_TIME. OnPause removes the OK subscription and pending posts, so a paused splash
 * never navigates. The next screen is AppInfoActivity until the terms are accepted, and
 * BluetoothCheckActivity after that.
 */
using System;
using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Content;
using Common.Core;
using SOLDAFEN.Core;

namespace SOLDAFEN.AndroidApp
{
	[Activity( Theme="@style/Theme.Splash", MainLauncher = true, NoHistory = true, ScreenOrientation=ScreenOrientation.Portrait)]
	public class Splash : Activity
    {
		/// <summary>
		/// Removing all of this handler's callbacks in OnPause cancels a navigation scheduled by
		/// StartApp.
		/// </summary>
		readonly Handler splashHandler = new Handler();

        protected override void OnCreate(Android.OS.Bundle bundle)
		{
			base.OnCreate (bundle);

            //Log the current status of App
			InitAppStatus();

            //Setup Language for All 
            SetLanguage();
		}

		protected override void OnResume() {
			base.OnResume ();
			SoldafenTracer.Instance.Log(LogLevel.Info, "OnResume");
			SOLDAFENApp.ActivityContext = this;

			OmnitureTracker.StartTracking ();

			ServerBackEndCheck ();
		}

		protected override void OnPause() {
			base.OnPause ();
			OmnitureTracker.StopTracking ();
			// The next resume checks again and attaches the handler again, or waits again.
			VersionChecker.Instance.OkClicked -= OkButtonClicked;
			splashHandler.RemoveCallbacksAndMessages(null);
		}

		private void ServerBackEndCheck()
		{
			try
			{
                // An Alerted status waits for OK, a Locked status stops here, and any other status
                // starts the app.
                EnumVersionCheckStatus status = VersionChecker.Instance.CheckVersion();
                if (EnumVersionCheckStatus.Alerted == status)
                {
                    VersionChecker.Instance.OkClicked += OkButtonClicked;
                }
                else if (EnumVersionCheckStatus.Locked != status)
                {
                    StartApp();
                }
            }
			catch (Exception e)
			{
				SoldafenTracer.Instance.Log (LogLevel.Error, "System.Exception in ServerBackEndCheck", e);

                // If the check throws, LockOrAlertApp decides the status instead, and the same
                // three-way handling follows.
                EnumVersionCheckStatus status = VersionChecker.Instance.LockOrAlertApp();
                if (EnumVersionCheckStatus.Alerted == status)
                {
                    VersionChecker.Instance.OkClicked += OkButtonClicked;
                }
                else if (EnumVersionCheckStatus.Locked != status)
                {
                    StartApp();
                }
			}
		}

		public void OkButtonClicked(object sender, EventArgs e)
		{
			// Unsubscribing here and on pause keeps one handler at most, so one OK press starts
			// the next screen once.
			VersionChecker.Instance.OkClicked -= OkButtonClicked;
			StartAppWithoutDelay();
		}

		private async void StartAppWithoutDelay()
		{
		    GotoNextScreen();
		}

		private void StartApp()
		{
			//show the splash if everything ok, without holding the main thread
			splashHandler.PostDelayed(GotoNextScreen, SOLDAFENConstants.SPLASH_SCREEN_TIME);
		}

        /// <summary>
        /// Sets the language of app.
        /// </summary>
        private void SetLanguage() {
            // On the first launch the language is initialized and the flag is stored. Later
            // launches only update the language.
            if (AppConfigurationManager.IsLanguageInitialized) {
                LocalizationManager.UpdateLanguage (this);
            } else {
                LocalizationManager.InitLanguage (this);
                AppConfigurationManager.IsLanguageInitialized = true;
            }
        }

		private void InitAppStatus() {
			AppStatus.PairedHISide = EnumSide.None;
			AppStatus.SelectedSource = EnumSource.Main;
			AppStatus.SelectedSourceAddr = "";
			AppStatus.IsSetupRunning = false;
			AppStatus.IsQuitAppCalled = false;
			AppStatus.ManualPairingInProgress = false;
			AppStatus.GoToHome = false;
		}

		private void GotoNextScreen() {
			// The terms screen comes first until the terms are accepted, and only then the
			// Bluetooth check.
			if (!AppConfigurationManager.IsTermsAccepted) {
				this.StartActivity (typeof(AppInfoActivity));
			} else {
				this.StartActivity (typeof(BluetoothCheckActivity));
			}
		}

		private void ShowAlphaAlert()
		{
			AlertDialog alertDialog = new AlertDialog.Builder(this)
				.SetPositiveButton(this.Resources.GetString(Resource.String.RC_BTN_OK), (sender, args) => {
					GotoNextScreen();
				})
				.SetMessage(this.Resources.GetString(Resource.String.RC_TXT_ALPHA_ALERT_MSG))
				.SetTitle(this.Resources.GetString(Resource.String.RC_TXT_ALPHA_ALERT_TITLE))
				.Create();
			alertDialog.SetCanceledOnTouchOutside (false);
			// The alert can be closed only with OK, which also moves on to the next screen.
			alertDialog.SetCancelable (false);
			alertDialog.Show();
		}
    }
}
