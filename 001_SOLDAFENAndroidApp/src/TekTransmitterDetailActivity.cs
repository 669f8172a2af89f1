/*
 * Shows a saved tek transmitter's name and address as read-only fields, filled from the intent
 * extras along with its id, and offers to disconnect it. Disconnect opens a confirmation dialog,
 * and its OK button tracks the action and calls SendDisconnectCommand. In demo mode the
 * transmitter is removed from the source list at once. Otherwise a command sets the transmitter's
 * slot to an all-zero address on a background task, and the transmitter is removed only when the
 * reply repeats that value. Without extras, the activity logs the fact and finishes.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Graphics;
using Android.Views;
using Android.Widget;

using SOLDAFEN.Core;
using Common.Core;

namespace SOLDAFEN.AndroidApp
{
	[Activity (Label = "TekTransmitterDetailActivity", Theme = "@style/Theme.Default", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges=ConfigChanges.Orientation)]			
	public class TekTransmitterDetailActivity : AppBaseActivity
	{
		EditText editTextBTAddress;
		EditText editTextName;

		Button buttonDisconnect;
		
		TextView txtTransmitterLabel;
		TextView txtTransmitterAddr;
		/// <summary>
		/// Taken from the "transmitter_id" extra and sent as the slot number in the disconnect
		/// command.
		/// </summary>
		int trId;
		
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			// Initialize toolbar
			InitializeActionBar(Resource.String.menu_title_connected_transmitter_detail, true);
			
			SetContentView (Resource.Layout.TekTransmitterDetail);

			editTextBTAddress = FindViewById<EditText>(Resource.Id.editTextBTAddress);
			editTextBTAddress.Typeface = RCFontManager.Body;

			editTextName = FindViewById<EditText>(Resource.Id.editTextName);
			editTextName.Typeface = RCFontManager.Body;

			buttonDisconnect = FindViewById<Button>(Resource.Id.buttonDisconnect);
			buttonDisconnect.Typeface = RCFontManager.Body;

			txtTransmitterLabel = FindViewById<TextView> (Resource.Id.txtTransmitterLabel);
			txtTransmitterLabel.Typeface = RCFontManager.Body;

			txtTransmitterAddr = FindViewById<TextView> (Resource.Id.txtTransmitterAddr);
			txtTransmitterAddr.Typeface = RCFontManager.Body;

			// Both fields are display-only here. Editing happens on the add screen.
			editTextName.Enabled = false;
			editTextBTAddress.Enabled = false;

			var extrasBundle = Intent.Extras;

			if (extrasBundle != null) {
				editTextBTAddress.Text = extrasBundle.GetString ("transmitter_addr");
				editTextName.Text = extrasBundle.GetString ("transmitter_name");
				// A Bundle returns 0 for a missing int key, so an absent id gives slot 0.
				trId = extrasBundle.GetInt ("transmitter_id");
				
				// The handler is attached only when extras exist, because without them the
				// activity finishes right away.
				buttonDisconnect.Click += delegate {
					ShowDialog (0);
				};
			} else {
				SoldafenTracer.Instance.Log(LogLevel.Info, "_selectedTekTransmitterIndex : Null");
				this.Finish();
			}
		}

		/// <summary>
		/// The id is ignored, so any ShowDialog call builds this same confirmation dialog.
		/// </summary>
		protected override Dialog OnCreateDialog (int id, Bundle args)
		{
			//Dialog for confirm disconnection
			Android.App.AlertDialog.Builder dialog = new Android.App.AlertDialog.Builder (this);
			dialog.SetTitle (this.Resources.GetString (Resource.String.menu_title_connected_transmitter_detail));
			dialog.SetMessage (this.Resources.GetString (Resource.String.msg_disconnect_tek_transmitter));

			dialog.SetPositiveButton (this.Resources.GetString (Resource.String.msg_btn_ok), delegate(object s, DialogClickEventArgs e) {
				if (AppStatus.AppMode == ApplicationMode.Demo) {
					OmnitureTracker.TrackTransmitter ("remove_transmitter", "demo");
				} else {
					OmnitureTracker.TrackTransmitter ("remove_transmitter", "connected");
				}

				SendDisconnectCommand ();
			});

			// Left empty, so Cancel only dismisses the dialog.
			dialog.SetNegativeButton (this.Resources.GetString (Resource.String.msg_btn_cancel), delegate(object s, DialogClickEventArgs e) {

			});
			
			return dialog.Create ();
		}
		
		public override void OnBackPressed ()
		{
			this.Finish();
		}

		async void SendDisconnectCommand()
		{
			// The displayed address is the key that RemoveTekTransmitter uses on both paths.
			string trAddr = editTextBTAddress.Text;

			if(AppStatus.AppMode == ApplicationMode.Demo) {
				SourceListManager.RemoveTekTransmitter (trAddr);
			}
			else
			{
				ProgressIndicator.Show(this);

				Action ThreadMethod = () => { 					
					BaseCommand cmd = new SetTekTransmittersAddrCommand(trId, "000000000000");
					CommandQueue.EnqueueCommand(ref cmd);

					// Removal needs an exact string match. A different or missing reply leaves the
					// transmitter in the list, yet the screen still closes.
					if (cmd.Response == "000000000000") {
						 SourceListManager.RemoveTekTransmitter (trAddr);
					}
				};
				
				await Task.Factory.StartNew(ThreadMethod);

				ProgressIndicator.Dismiss();
			}

			// Reached on every path, after the background work and the dismissal of the indicator.
			this.Finish ();
		}
		
	}
}
