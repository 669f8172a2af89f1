/*
 * Shows a lock screen whose action bar title and message come from AppConfigurationManager when
 * those values are set, and otherwise keeps the layout's defaults. The close button and the back
 * key both lead to CloseApp, which finishes the activity and ends the app's process.
 */
using System.Timers;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SOLDAFEN.Core;

namespace SOLDAFEN.AndroidApp
{
	[Activity (Label = "LockActivity", Theme = "@style/Theme.Default", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges=ConfigChanges.Orientation)]			
	public class LockActivity : ActionBarBaseActivity
	{
		TextView textViewLockMessage;
		Button buttonCloseApp;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			string messageTitle = AppConfigurationManager.MessageTitle;
			string messageText = AppConfigurationManager.MessageText;

			// A null title leaves the action bar title as it was.
			if (messageTitle != null) {
				SupportActionBar.Title = messageTitle;
			}
			
			SetContentView (Resource.Layout.Locked);
			
			textViewLockMessage = FindViewById<TextView> (Resource.Id.textViewLockMessage);
			textViewLockMessage.Typeface = RCFontManager.Body;
			
			// A null message keeps the text that the Locked layout gives the view.
			if (messageText != null) {
				textViewLockMessage.Text = messageText;
			}

			buttonCloseApp = FindViewById<Button>(Resource.Id.buttonCloseApp);
			buttonCloseApp.Typeface = RCFontManager.Body;

			buttonCloseApp.Click += delegate {
				CloseApp();
			};
		}
		
		private void CloseApp()
		{
			this.Finish ();
			// Finish alone would only close this screen. Killing the process with its own pid ends
			// the whole app.
			Android.OS.Process.KillProcess (Android.OS.Process.MyPid ());
		}
		
		/// <summary>
		/// The base method is not called, so back never returns to an earlier screen. It closes the
		/// app as the button does.
		/// </summary>
		public override void OnBackPressed ()
		{
			CloseApp();
		}		
	}
}
