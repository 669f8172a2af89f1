/*
 * Shows the find screen for the demo flow and, without any Bluetooth work, opens
 * SetupFinishScreenActivity after about five seconds on screen. A one-second timer counts
 * countSeconds down from 5; OnResume resets the count and OnPause stops the timer, so the five
 * seconds start over whenever the user comes back.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using SOLDAFEN.AndroidApp;
using System.Timers;
using SOLDAFEN.Core;

namespace SOLDAFEN.AndroidApp
{
    [Activity(Label = "SetupScreenDemo4Activity", Theme = "@style/Theme.Default", ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation)]
    public class FindSRDemoActivity : ActionBarBaseActivity
    {
        private System.Timers.Timer timer;
        /// <summary>
        /// Set to 5 in OnResume; each tick takes one off, so the fifth tick, about 5 s after
        /// resume, reaches 0 and opens the finish screen.
        /// </summary>
        private int countSeconds;
        private TextView textViewSetupText1;
        private TextView textViewSetupText2;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            InitializeActionBar(Resource.String.setup_screen_action_bar_title, true);
            SetContentView(Resource.Layout.SetupScreenFindSRContent);

            textViewSetupText1 = FindViewById<TextView>(Resource.Id.setupScreen3Text1);
            textViewSetupText1.Typeface = RCFontManager.Body;
            textViewSetupText2 = FindViewById<TextView>(Resource.Id.setupScreen3Text2);
            textViewSetupText2.Typeface = RCFontManager.Body;

            timer = new System.Timers.Timer();
            timer.Interval = 1000;
            timer.Elapsed += OnTimedEvent;
            timer.Enabled = true;
        }

        protected override void OnResume()
        {
            base.OnResume();
            countSeconds = 5;
            timer.Start();
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Stopped while away, so the finish screen never opens behind another app; the resume
            // starts the count again.
            timer?.Stop();
        }

        /// <summary>
        /// Runs on a thread-pool thread, not the UI thread; stopping the timer at zero means each
        /// countdown starts the finish screen once.
        /// </summary>
        private void OnTimedEvent(System.Object sender, ElapsedEventArgs e)
        {
            countSeconds--;
            if (countSeconds == 0)
            {
                // The timer is stopped but this screen stays open; OnRestart closes it later if
                // setup has ended.
                timer.Stop();
                StartActivity(typeof(SetupFinishScreenActivity));
            }
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            // Closes this screen on return once setup was ended, as on the other setup screens.
            if (!AppStatus.IsSetupRunning)
            {
                Finish();
            }
        }

        public override void OnBackPressed()
        {
            // Back and up stop the timer and drop it before the base call; the OnPause that
            // follows then finds null, which is why it uses timer?.Stop().
            timer.Stop();
            timer = null;
            base.OnBackPressed();
        }

        public override bool OnSupportNavigateUp()
        {
            timer.Stop();
            timer = null;
            base.OnSupportNavigateUp();
            return true;
        }
    }
}
