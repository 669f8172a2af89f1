/*
 * Runs the app's version check. When any network is connected, it starts a background task that
 * sends app and device details to VersionCheckManager. It then acts on the lock and alert flags
 * held in AppConfigurationManager: a lock opens LockActivity, and an alert shows a dialog whose OK
 * button raises OkClicked. One shared instance keeps the latest Status.
 */
using System;
using Android.App;
using Android.Content;
using Common.Core;
using Android.Net;
using SOLDAFEN.Core;
using System.Threading.Tasks;

namespace SOLDAFEN.AndroidApp
{
	public class VersionChecker
	{
		public EnumVersionCheckStatus Status { get; set; }

		#region singleton implementation initialization
		private static VersionChecker _instance;
		public delegate void AlertOkHandler(object sender, EventArgs e);
		public event AlertOkHandler OkClicked;

		VersionChecker()
		{
		}

		//return instance of the VersionChecker 
		public static VersionChecker Instance
		{
			// The instance is created on first access and reused after that.
			get 
			{
				if (_instance == null)
				{
					_instance = new VersionChecker();
				}
				return _instance;
			}
		}
		#endregion singleton implementation initialization

		/// <summary>
		/// Returns true as soon as any network reports Connected. A missing service or network list
		/// counts as offline.
		/// </summary>
		private bool IsInternetConnected(){

			var connectivityManager = (ConnectivityManager ) SOLDAFENApp.AppInstance.GetSystemService(Context.ConnectivityService);
			if (connectivityManager != null) {
				NetworkInfo[] info = connectivityManager.GetAllNetworkInfo();
				if (info != null) {
					for (int i = 0; i < info.Length; i++) {
						if (info[i].GetState() == NetworkInfo.State.Connected)
						{
							// we are connected to a network 
							return true;
						}
					}
				}
			}
				
			return false;
		}

		/// <summary>
		/// This Method Checks for Version 
		/// </summary>
		public EnumVersionCheckStatus CheckVersion(){

			// Status is reset first, so a run with nothing to lock or alert ends as Clean.
			Status =  EnumVersionCheckStatus.Clean;

			if (IsInternetConnected ()) {
				// The task is started and not awaited. The flag check below reads whatever is
				// stored at that moment, not the result of this run's request.
				new Task(() =>
					{
						CheckVersionInCore();				
					}
				).Start();
				Status = EnumVersionCheckStatus.Started;
			}	
								
			
			// The returned value comes from the stored flags. With no activity context, LockTheApp
			// and AlertTheUser leave Status as it was, Started or Clean.
			Status = LockOrAlertApp ();	
			
			return Status;
		}

		void CheckVersionInCore ()
		{
			var versionCheckInfo = new VersionCheckInfo();
			versionCheckInfo.ServerURL = string.Empty;
			versionCheckInfo.AppType = ApplicationUtils.GetAppType();
			versionCheckInfo.AppVersion = ApplicationUtils.GetAppVersionForVersionCheck();
			versionCheckInfo.AppLanguage = ApplicationUtils.GetAppLanguage();
			versionCheckInfo.UsedPhone = ApplicationUtils.GetDeviceType();
			versionCheckInfo.UsedOS = ApplicationUtils.GetOsVersion();
			versionCheckInfo.AppBrand = ApplicationUtils.GetAppBrand();
			VersionCheckManager.Instance.CheckforOldVersion(versionCheckInfo);
		}

		/// <summary>
		/// Locks the or alert app.
		/// </summary>
		public EnumVersionCheckStatus LockOrAlertApp() {
			
			// Lock is checked before alert, so when both flags are set the app is locked and no
			// alert appears.
			if(AppConfigurationManager.IsLock){		
				return LockTheApp ();
			}
			else if(AppConfigurationManager.IsAlert){
				return AlertTheUser ();				
			}	
			return EnumVersionCheckStatus.Clean;
		}

		private EnumVersionCheckStatus LockTheApp () {
			
			if (SOLDAFENApp.ActivityContext != null) {
				var intent = new Intent (SOLDAFENApp.ActivityContext, typeof(LockActivity));
				// ClearTop reuses a LockActivity already in the task and closes the activities
				// above it.
				intent.AddFlags (ActivityFlags.ClearTop);
				SOLDAFENApp.ActivityContext.StartActivity (intent);
				Status = EnumVersionCheckStatus.Locked;
			}
			return Status;
		}


		private EnumVersionCheckStatus AlertTheUser () {
			
			if (SOLDAFENApp.ActivityContext != null) {
				var msgTitle = AppConfigurationManager.MessageTitle;
				var msgText = AppConfigurationManager.MessageText;
				ShowVersionNotSupportedDialog (msgTitle, msgText);
				Status = EnumVersionCheckStatus.Alerted;
			}	
			return Status;
		}

		private void ShowVersionNotSupportedDialog(string msgTitle,string msgText) {
		
			if (SOLDAFENApp.ActivityContext != null) {
				AlertDialog.Builder dialogBuilder = new AlertDialog.Builder (SOLDAFENApp.ActivityContext);
				// OK only raises OkClicked, and the button also dismisses the dialog, as
				// AlertDialog buttons do.
				dialogBuilder.SetPositiveButton (SOLDAFENApp.ActivityContext.Resources.GetString (Resource.String.dialog_ok), (object sender, DialogClickEventArgs args) => {
					if(OkClicked != null){
						OkClicked(this, EventArgs.Empty);
					}
				});
				// set title of alert box
				if (msgTitle != null) {
					dialogBuilder.SetTitle (msgTitle);
				}
				if (msgText != null) {
					dialogBuilder.SetMessage (msgText);
				}

				// show alert box
				var alertDialog = dialogBuilder.Create ();
				// With both cancel options off, OK is the only way to close the dialog.
				alertDialog.SetCanceledOnTouchOutside(false);
				alertDialog.SetCancelable(false);
				alertDialog.Show ();			
			}
		}
	}
}
