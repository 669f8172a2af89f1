/*
 * A base activity that other screens derive from. It keeps a shared permission checker: on each
 * resume it points the checker at this activity and runs a permission check, and permission and
 * activity results are passed back to it. It sets up the action bar's title, color, padding and up
 * button. It also owns one static one-second timer that drives periodic status polling for the
 * whole process and is stopped when the app mode changes to Demo or ARC. Resume records this
 * activity as the app's current context and starts tracking, and pause undoes both.
 */
using System;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Android.Util;
using SOLDAFEN.AndroidApp.Managers;
using SOLDAFEN.Core;

using Timer = System.Timers.Timer;
using TimerEventArgs = System.Timers.ElapsedEventArgs;

namespace SOLDAFEN.AndroidApp
{
	public class ActionBarBaseActivity : ActionBarActivity
	{
		/// <summary>
		/// Assigned only by InitializeActionBar. The helpers below use it without a null check, so
		/// InitializeActionBar has to run before any of them.
		/// </summary>
		protected ActionBar actionBar;
		
		/// <summary>
		/// These are the platform's own up and home image views, looked up by id. Either can be
		/// null if the id is not found.
		/// </summary>
		private ImageView actionBarUp;
		private ImageView actionBarHome;
		/// <summary>
		/// Static, so every activity shares one polling timer. It is null whenever polling is
		/// stopped.
		/// </summary>
		private static Timer timerStatus;
        private DynamicPermissionCheck _dynamicPermissionCheck;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			_dynamicPermissionCheck = DynamicPermissionCheck.GetInstance();
		}

		protected override void OnResume()
		{
			base.OnResume();
			SOLDAFENApp.ActivityContext = this;
			LocalizationManager.UpdateLanguage (this);
			OmnitureTracker.StartTracking ();

            // The checker is a single shared instance, so its context is moved to the activity
            // that just resumed before the check starts.
            _dynamicPermissionCheck.mContext = this;
            _dynamicPermissionCheck.InitiatePermissionCheck();
		}
		protected override void OnPause()
		{
			base.OnPause();
			// Cleared on pause, so the shared context refers to an activity only between its
			// resume and its pause.
			SOLDAFENApp.ActivityContext = null;
			OmnitureTracker.StopTracking ();
		}

		public void InitializeActionBar(int titleResId, bool isHomeAsUpEnabled = true)
		{
			
			// The action bar window feature is requested here, before the support action bar is
			// read.
			SupportRequestWindowFeature ((int)WindowFeatures.ActionBar);
			actionBar = SupportActionBar;
			actionBar.SetTitle(titleResId);
			actionBar.SetBackgroundDrawable (new ColorDrawable (Resources.GetColor (Resource.Color.actionbar_color)));

			// With the "android" package, GetIdentifier returns 0 when no such id exists.
			// FindViewById then returns null, which is why each view is checked before use.
			var actionBarTitle = (TextView)FindViewById(Resources.GetIdentifier("action_bar_title", "id", "android"));
			actionBarUp = (ImageView)FindViewById(Resources.GetIdentifier("up", "id", "android"));
			actionBarHome = (ImageView)FindViewById(Resources.GetIdentifier("home", "id", "android"));
			
			if(actionBarTitle != null)
			{
				int paddingLeftRight = (int)Resources.GetDimension(Resource.Dimension.action_bar_padding_left_right);
				actionBarTitle.Typeface = RCFontManager.Headline;
				actionBarTitle.SetPadding (paddingLeftRight, 0, 0, 0);
			}
			
			if(isHomeAsUpEnabled)
			{
				ActionBarEnableHomeAsUp();
			}
		}
		protected void ActionBarEnableHomeAsUp()
		{
			actionBar.SetDisplayHomeAsUpEnabled(true);
			// The up arrow gets this padding on both sides, while the home icon gets it only on
			// the left.
			int TopPaddingLeftRight = (int)Resources.GetDimension(Resource.Dimension.action_bar_top_padding_left_right);

			if(actionBarUp != null)
			{
				actionBarUp.SetPadding(TopPaddingLeftRight, 0, TopPaddingLeftRight, 0);
			}
			if(actionBarHome != null)
			{
				actionBarHome.SetPadding(TopPaddingLeftRight, 0, 0, 0);
			}
		}
		
		protected void ActionBarHideHomeUp()
		{
			actionBar.SetDisplayShowHomeEnabled (false);
			actionBar.SetDisplayHomeAsUpEnabled (false);
		}

		protected void ActionBarShowHomeUp()
		{
			actionBar.SetDisplayShowHomeEnabled (true);
			ActionBarEnableHomeAsUp ();
		}

		/// <summary>
		/// Returns false both when the device has no adapter (DefaultAdapter is null) and when the
		/// adapter is switched off.
		/// </summary>
		protected bool BluetoothOnforDevice()
		{
			var bluetoothAdapter  = BluetoothAdapter.DefaultAdapter;

			if (bluetoothAdapter == null || bluetoothAdapter.IsEnabled == false) {
				return false;
			}
				return true;
		}

		public override bool OnSupportNavigateUp()
		{
			// Up navigation just finishes this activity and returns to whatever is below it on the
			// back stack.
			Finish ();
			return true;
		}

		public static void StartAllRequests()
		{
			// Both counters are reset on every call, even when the timer is already running.
			PeriodicStatusRequest.status2Counter = 0;
			PeriodicStatusRequest.status3Counter = 300;
			if (PeriodicStatusRequest.IsRunning == false) {
				// A new timer is created and started only when polling is not already running.
				timerStatus = new Timer ();
				// Fires every 1000 ms. System.Timers.Timer raises Elapsed on a thread-pool thread,
				// not on the UI thread.
				timerStatus.Interval = 1000;
				timerStatus.Elapsed += OnTimedEvent;
				PeriodicStatusRequest.InitStats();
				timerStatus.Start();
				PeriodicStatusRequest.IsRunning = true;
			}
		}

		public static void StopAllRequests()
		{
			// The flag is cleared first, so the next StartAllRequests builds a new timer.
			PeriodicStatusRequest.IsRunning = false;
			if (timerStatus != null) {
				timerStatus.Stop ();
				// The timer is disposed and nulled, so calling this again while stopped does
				// nothing.
				timerStatus.Dispose();
				timerStatus = null;
			}
		}

		private static void OnTimedEvent(Object sender, TimerEventArgs e)
		{
			PeriodicStatusRequest.OnTimedEvent ();
		}

		public static void SetAppMode(ApplicationMode mode)
		{
			// Demo and ARC modes stop polling before the mode is stored. Switching to BT does not
			// start polling here.
			if(ApplicationMode.Demo == mode || ApplicationMode.ARC == mode)
			{
				StopAllRequests();
			} 

			AppStatus.SetAppMode(mode);
		}

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // This flag is reset before results are forwarded, here and in OnActivityResult.
            _dynamicPermissionCheck.isSavePairingAddress = false;
            _dynamicPermissionCheck.OnRequestReadWriteFilePermissionsResult(requestCode, permissions, grantResults);
         }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            _dynamicPermissionCheck.isSavePairingAddress = false;
            _dynamicPermissionCheck.OnActivityReadWriteFileResult(requestCode, resultCode, data);
        }
    }
}
