/*
 * Collects a Bluetooth address and a name for a tek transmitter, typed or read from a QR code, and
 * saves the transmitter when the user picks Done. Done puts it in the first empty slot. In demo
 * mode it is added to the source list directly. Otherwise a set-address command is queued on a
 * background task, and the transmitter is added only if the reply is accepted. The Done and Cancel
 * menu items stay hidden until both fields hold non-blank text, and the two text handlers keep
 * them in step. Each resume rebinds the shared permission checker to this activity for the camera
 * permission, and the permission and activity results are forwarded to it.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using ZXing;
using ZXing.Mobile;

using SOLDAFEN.Core;
using SOLDAFEN.AndroidApp.Managers;

namespace SOLDAFEN.AndroidApp
{
	[Activity (Label = "TekTransmitterAddActivity", Theme = "@style/Theme.Default", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges=ConfigChanges.Orientation, WindowSoftInputMode=SoftInput.AdjustResize)]
	public class TekTransmitterAddActivity : AppBaseActivity
	{
		EditText editTextBTAddress;
		EditText editTextName;

		TextView txtTransmitterInfo;
		TextView txtTransmitterLabel;
		TextView txtTransmitterAddr;
		
		IMenuItem actionItemDone;
		IMenuItem actionItemCancel;

		/// <summary>
		/// Created at the end of OnCreate, before any click on the scan button can reach it.
		/// </summary>
		MobileBarcodeScanner scanner;
		Button buttonScanQRCode;

		/**Permissions*/
		readonly string[] _permissionCamera =
		{
			Android.Manifest.Permission.Camera
		};

		/// <summary>
		/// Comes from DynamicPermissionCheck.GetInstance on every resume, and its context and
		/// permission list are then set to this activity's values.
		/// </summary>
		private DynamicPermissionCheck _dynamicPermissionCheck;


		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			// Initialize toolbar
			InitializeActionBar(Resource.String.replace_tek_transmitter, true);
			// Create your application here

			SetContentView (Resource.Layout.TekTransmitterAdd);

			buttonScanQRCode = FindViewById<Button>(Resource.Id.buttonScanQRCode);
			buttonScanQRCode.Typeface = RCFontManager.Body;
			// The handler awaits the scan and passes the result on as it is. HandleScanResult
			// copes with a null result.
			buttonScanQRCode.Click += async (object sender, EventArgs e) => {
				HideKeyboard();
				
				// Uses the library's built-in scanning overlay instead of a custom view.
				scanner.UseCustomOverlay = false;
				var result = await scanner.Scan();
				HandleScanResult(result);
			};
			
			editTextBTAddress = FindViewById<EditText>(Resource.Id.editTextBTAddress);
			editTextBTAddress.Typeface = RCFontManager.Body;
			editTextName = FindViewById<EditText>(Resource.Id.editTextName);
			editTextName.Typeface = RCFontManager.Body;
			
			txtTransmitterInfo = FindViewById<TextView> (Resource.Id.txtTransmitterInfo);
			txtTransmitterInfo.Typeface = RCFontManager.Body;
			
			txtTransmitterLabel = FindViewById<TextView> (Resource.Id.txtTransmitterLabel);
			txtTransmitterLabel.Typeface = RCFontManager.Body;
			
			txtTransmitterAddr = FindViewById<TextView> (Resource.Id.txtTransmitterAddr);
			txtTransmitterAddr.Typeface = RCFontManager.Body;
			
			
			// Both fields must be non-blank after trimming. For example, an address of "  " hides
			// both items even when a name is filled in.
			editTextBTAddress.AfterTextChanged += (object sender, Android.Text.AfterTextChangedEventArgs args) => {
				string trAddr = editTextBTAddress.Text;
				string trName = editTextName.Text;
				
				// These handlers use the menu items, which OnCreateOptionsMenu creates; text set
				// before the menu exists, as when saved text is restored, finds them still null.
				if (trAddr != null && trAddr.Trim().Length > 0 && trName != null &&  trName.Trim().Length > 0) {
					actionItemDone?.SetVisible (true);
					actionItemCancel?.SetVisible (true);
				} else {
					actionItemDone?.SetVisible (false);
					actionItemCancel?.SetVisible (false);
				}
			};
			
			// Applies the same rule as the address handler, so editing either field updates the
			// items.
			editTextName.AfterTextChanged += (object sender, Android.Text.AfterTextChangedEventArgs args) => {
				string trAddr = editTextBTAddress.Text;
				string trName = editTextName.Text;
				
				if (trAddr != null && trAddr.Trim().Length > 0 && trName != null &&  trName.Trim().Length > 0) {
					actionItemDone?.SetVisible (true);
					actionItemCancel?.SetVisible (true);
				} else {
					actionItemDone?.SetVisible (false);
					actionItemCancel?.SetVisible (false);
				}
			};

			scanner = new MobileBarcodeScanner ();
		}

		/// <summary>
		/// Runs from the Done menu item. It reads the fields, picks a slot, saves the transmitter
		/// through the demo path or the device path, and then closes the screen.
		/// </summary>
		async void OnDoneButtonClicked ()
		{
			// Save tek transmitter
			SRSource newTekTransmitter;
			// Dashes are removed and the ends are trimmed, so "00-11-22" becomes "001122". The
			// name is used untrimmed.
			string trAddr = editTextBTAddress.Text.Replace("-", "").Trim();
			string trName = editTextName.Text;
			int trSlot = SourceListManager.GetEmptyTekTransmitterSlot ();

			// An empty name becomes the standard source name followed by the slot, such as "<name>
			// 3" for slot 3.
			if (string.IsNullOrEmpty (trName)) {
				trName = SRSourceNameFactory.GetSourceName (EnumSource.TekTransmitter) + " " + trSlot;
			}

			// A slot of zero or less saves nothing, but the activity still finishes below.
			if(trSlot > 0){
				if(AppStatus.AppMode == ApplicationMode.Demo) {
					newTekTransmitter = new SRSource ();
					// The ID is the current count plus one, so two existing transmitters give the
					// new one ID 3.
					newTekTransmitter.ID = SourceListManager.GetTekTransmitters ().Count + 1;
					newTekTransmitter.BTAddress = trAddr.ToLower ();
					newTekTransmitter.BTAddress = trAddr;
					newTekTransmitter.SlotID = trSlot;
					newTekTransmitter.Type = EnumSource.TekTransmitter;
					newTekTransmitter.Name = trName;
					
					SourceListManager.AddTekTransmitter (newTekTransmitter);
					OmnitureTracker.TrackScanningTransmitter("demo");	
				} else {
					// The indicator appears before the background work starts and is dismissed
					// only after the await finishes.
					ProgressIndicator.Show(this);

					Action ThreadMethod = () => { 
						BaseCommand cmd = new SetTekTransmittersAddrCommand( trSlot, trAddr);
						// Response and IsResponseReceived are read as soon as EnqueueCommand
						// returns.
						CommandQueue.EnqueueCommand(ref cmd);
						string trResponse = cmd.Response;
						
						// Any answer other than "UNAVAILABLE" counts as success, and the
						// response itself is stored as the address; no answer is no success.
						if(cmd.IsResponseReceived && !trResponse.Equals("UNAVAILABLE")) { // OK
							newTekTransmitter = new SRSource ();
							newTekTransmitter.SlotID = trSlot;
							newTekTransmitter.BTAddress = trResponse.ToLower ();
							newTekTransmitter.BTAddress = trResponse;
							newTekTransmitter.Type = EnumSource.TekTransmitter;
							newTekTransmitter.Name = trName;
							
							SourceListManager.AddTekTransmitter (newTekTransmitter);							
						} 
					};

					// Running the command on a thread-pool task keeps the UI thread free while the
					// reply is awaited.
					await Task.Factory.StartNew(ThreadMethod);

					ProgressIndicator.Dismiss();
				}
			}

			// Reached on every path, including a missing slot or a rejected reply, so the screen
			// closes whether or not anything was saved.
			this.Finish ();
			return;
		}

		void OnCancelButtonClicked ()
		{
			this.Finish ();
		}

		void HideKeyboard ()
		{
			if (editTextName.IsFocused) {
				HideSoftKeyboard (editTextName);
			}
			if (editTextBTAddress.IsFocused) {
				HideSoftKeyboard (editTextBTAddress);
			}
		}

		void HideSoftKeyboard (EditText input)
		{
			var imm = (Android.Views.InputMethods.InputMethodManager)GetSystemService (Android.Content.Context.InputMethodService);
			imm.HideSoftInputFromWindow (input.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);

		}

		/// <summary>
		/// Runs after every scan attempt. The address field changes only when text came back, and
		/// the tracker call is made even for an empty or cancelled scan.
		/// </summary>
		void HandleScanResult (ZXing.Result result)
		{
			if (result != null && !string.IsNullOrEmpty(result.Text)) {					
				RunOnUiThread (() => {
					// Setting the text fires the address AfterTextChanged handler, which updates
					// the menu items.
					editTextBTAddress.Text = result.Text;
				});
			}

			OmnitureTracker.TrackScanningTransmitter("connected");
		}

		// Menu - Start
		public override bool OnCreateOptionsMenu (IMenu menu)
		{	
			// OnOptionsItemSelected tells these items apart by their title strings, so a change
			// here must also be made in that switch.
			actionItemCancel = menu.Add (new Java.Lang.String ("Cancel"));
			actionItemDone = menu.Add (new Java.Lang.String ("Done"));
			
			Android.Support.V4.View.MenuItemCompat.SetShowAsAction (actionItemCancel, Android.Support.V4.View.MenuItemCompat.ShowAsActionAlways);
			Android.Support.V4.View.MenuItemCompat.SetShowAsAction (actionItemDone, Android.Support.V4.View.MenuItemCompat.ShowAsActionAlways);
			
			actionItemCancel.SetIcon (Resource.Drawable.ic_warning);
			actionItemDone.SetIcon (Resource.Drawable.ic_done);
			// Both items start hidden, and only the text handlers show them.
			actionItemDone.SetVisible (false);
			actionItemCancel.SetVisible (false);
			
			return true;
		}
		
		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			// An item with no title, such as the home button, simply closes the screen.
			if (item.TitleFormatted != null) {
				switch (item.TitleFormatted.ToString ()) {
					case "Done" :
						OnDoneButtonClicked ();
						break;	
					case "Cancel" :
						OnCancelButtonClicked ();
						break;
				}
			} else {
				this.Finish ();
			}
			
			return base.OnOptionsItemSelected (item);
		}
		// Menu - End

		protected override void OnResume ()
		{
			base.OnResume ();

			if (AppStatus.AppMode == ApplicationMode.Demo)
			{
				OmnitureTracker.TrackPage ("New Transmitter", "demo");
			}
			else
			{
				OmnitureTracker.TrackPage ("New Transmitter", "connected");
			}

			// Repeated on every resume, so the camera permission is checked again each time the
			// screen returns.
			_dynamicPermissionCheck = DynamicPermissionCheck.GetInstance();
			_dynamicPermissionCheck.mContext = this;
			_dynamicPermissionCheck._permissionList = _permissionCamera;
			_dynamicPermissionCheck.CheckCameraPermission();
			
		}


		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] global::Android.Content.PM.Permission[] grantResults)
		{
			// The flag is cleared before each forwarded callback, so the checker handles these
			// results as camera results only.
			_dynamicPermissionCheck.isSavePairingAddress = false;
			_dynamicPermissionCheck.OnCameraRequestPermissionsResult(requestCode, permissions, grantResults);

		}


		protected override void OnActivityResult (int requestCode, Android.App.Result resultCode, Intent data)
		{
			_dynamicPermissionCheck.isSavePairingAddress = false;
			_dynamicPermissionCheck.OnCameraActivityResult(requestCode, resultCode, data);

		}

		

		public override void OnBackPressed ()
		{
			// Finish is called after the base handling as well.
			base.OnBackPressed ();			
			this.Finish ();
		}	
	}
}
