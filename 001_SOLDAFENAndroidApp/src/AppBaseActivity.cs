/*
 * Ties each screen's lifecycle to Bluetooth link monitoring, lanyard plug and unplug events, and a
 * reconnect flow; it also holds a screen-state receiver and several list-row view builders.
 * OnResume clears the connection-lost handlers and subscribes this activity to static events of
 * BTCommunicationManager, PeriodicStatusRequest, AnswerParser and BTReconnectionReceiver. OnPause
 * and OnDestroy remove most of these again. Static flags such as IsVisible, NeedsAppRestart,
 * IsBTConnectionLost and AppRestarted are shared by all screens, so a reconnect that arrives while
 * no screen is visible waits for the next OnResume. Each IListRow class builds one row view for a
 * list adapter from a ListViewItem.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Common.Core;
using SOLDAFEN.Core;
using Org.Json;
using Math = Java.Lang.Math;
using Object = Java.Lang.Object;

namespace SOLDAFEN.AndroidApp
{
	[Activity (Label = "AppBaseActivity")]			
	public class AppBaseActivity : ActionBarBaseActivity
	{
		/// <summary>
		/// Request code passed to StartActivityForResult when the reconnect button asks the user to
		/// turn Bluetooth on, so that result can be told apart from other requests.
		/// </summary>
		protected const int REQUEST_ENABLE_BT_FOR_RECONNECT = 11;
		public delegate void ARCModeActiveHandler();

	    /// <summary>
	    /// Holds the recovery path the user picked in the connection-lost dialog. It starts as None
	    /// on each instance, and CheckIfAppIsInBackground reads it to decide whether the
	    /// reconnection receiver stays registered in the background.
	    /// </summary>
	    private EnumBTDisconnectRecover BTDisconnectRecover = EnumBTDisconnectRecover.None;

		/// <summary>
		/// Raised with no arguments after the app mode has been set to DockLF, from either the
		/// lanyard-unplugged dialog or the connection-lost dialog.
		/// </summary>
		public static event ARCModeActiveHandler ARCModeActive;

		/// <summary>
		/// Set true in OnResume and false in OnPause. Because it is static, it reflects the screen
		/// that was resumed or paused last, which lets the delayed background check and
		/// ReconnectApp tell whether any screen is in front.
		/// </summary>
		public static bool IsVisible{ get; private set;}
		/// <summary>
		/// Set by ReconnectApp when a reconnect arrives while no screen is visible. The next
		/// OnResume of a non-demo screen sees it and runs ReconnectApp again.
		/// </summary>
		public static bool NeedsAppRestart { get; private set;}

		/// <summary>
		/// Set by the link-drop handler and cleared in OnCreate and ReconnectApp. While it is set,
		/// OnResume does not restart periodic status polling.
		/// </summary>
		private static bool IsBTConnectionLost = false;
		/// <summary>
		/// Stops a visible screen from launching the connection manager twice. It is cleared
		/// whenever the receiver is registered again or a new screen is created.
		/// </summary>
		private static bool AppRestarted { get; set;}
		DetectScreenStateStateRecevier screenReceiver ;

		/// <summary>
		/// The lanyard dialog this screen is showing. It is kept so that a plug event or a retry
		/// can dismiss it, and so that a new unplug alert replaces it instead of stacking on top.
		/// </summary>
		protected Android.App.AlertDialog alertDialogLYRD = null;
		/// <summary>
		/// Set when the user picks the No button in the connection-lost dialog, and cleared each
		/// time ReconnectApp runs.
		/// </summary>
		public static bool TriggerArcCommand = false;

		/// <summary>
		/// A single receiver instance shared by all screens. It listens for ACL-connected
		/// broadcasts, and OnResume points its ReconnectApp event at the resumed screen.
		/// </summary>
		private static BTReconnectionReceiver mReceiver = new BTReconnectionReceiver();


		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Each newly created screen starts with a clean reconnect state, which also drops any
			// restart an earlier screen left pending.
			NeedsAppRestart = false;
			IsBTConnectionLost = false;
			AppRestarted = false;
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			IsVisible = true;
			if (AppStatus.AppMode == ApplicationMode.AUDIOMODE) {

				// OnPause never removes this handler, so the list is cleared before the resumed
				// screen adds its own; without the clear, handlers of earlier screens would pile
				// up.
				BTCommunicationManager.ClearBTConnectionLostHandlers ();
				BTCommunicationManager.BTConnectionLost += HandleBTConnectionLost;

				SOLDAFENApplicationRunning ();

				PeriodicStatusRequest.HINoAnswer += HINoAnswer;

				AnswerParser.LYRDUnplugged += LYRDUnplugged;
				AnswerParser.LYRDPlugged += LYRDPlugged;

				// An unplug that happened while no screen was subscribed is shown now, taken from
				// the stored status.
				if (AppStatus.LanyardUnplugged) {
					LYRDUnplugged ();
                }


			}

			if (AppStatus.AppMode != ApplicationMode.Demo) {
				// The shared receiver is unregistered before it is registered again, so it is
				// bound to this activity's context only once.
				UnregisterBTReconnectionReceiver ();
				RegisterBTReconnectionReceiver ();
				BTReconnectionReceiver.ClearRestartAppEventHandlers ();
				BTReconnectionReceiver.ReconnectApp += ReconnectApp;
				// A reconnect that was deferred while the app was hidden runs now. Otherwise, in
				// audio mode with the link intact, polling restarts if the background check had
				// stopped it.
				if(NeedsAppRestart){
					ReconnectApp();
				}
				else if (!IsBTConnectionLost && AppStatus.AppMode == ApplicationMode.AUDIOMODE && !PeriodicStatusRequest.IsRunning) {
					StartAllRequests ();
				}
			}
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			IsVisible = false;
			UnregisterBTReconnectionReceiver ();

			// The check runs two seconds later. If another screen of the app has resumed by then,
			// IsVisible is true again and nothing is stopped, so moving between screens keeps
			// polling alive.
			Handler handler = new Handler ();
			handler.PostDelayed (CheckIfAppIsInBackground, 2000);

			if (AppStatus.AppMode == ApplicationMode.AUDIOMODE) {

				// These match the subscriptions in OnResume; the connection-lost handler is left
				// in place for the next OnResume to clear.
				PeriodicStatusRequest.HINoAnswer -= HINoAnswer;

				AnswerParser.LYRDUnplugged -= LYRDUnplugged;
				AnswerParser.LYRDPlugged -= LYRDPlugged;
			}
		}

		protected override void OnRestart ()
		{
			base.OnRestart ();	
			// While IsQuitAppCalled stays set, every screen that comes back to the front finishes
			// itself, which unwinds the back stack.
			if (AppStatus.IsQuitAppCalled) {
				Finish ();
			}

			// GoToHome makes each non-home screen finish as it returns to the front, until the
			// home screen is reached and clears the flag.
			if (this is HomeScreenActivity) {
				AppStatus.GoToHome = false;
			} else {
				if (AppStatus.GoToHome) {
					Finish ();
				}
			}

		}

		/// <summary>
		/// If no screen is visible, the app is treated as being in the background and polling
		/// stops. The receiver stays registered so that a returning link can restart the app,
		/// unless the user has already left for the connection or setup screen from the
		/// connection-lost dialog.
		/// </summary>
		private void CheckIfAppIsInBackground ()
		{
			if (!IsVisible) {
				if (BTDisconnectRecover == EnumBTDisconnectRecover.AdvancedSettings ||
					BTDisconnectRecover == EnumBTDisconnectRecover.SettingsScreen) {
					UnregisterBTReconnectionReceiver ();
				} else {
					RegisterBTReconnectionReceiver ();
				}
				StopAllRequests ();
			}
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			// The background check may have registered the receiver on this screen after it paused.
			UnregisterBTReconnectionReceiver ();
			// A screen paused after a switch to DockLF keeps these (LYRDPlugged reconnects from
			// there), so they are removed here at the latest.
			PeriodicStatusRequest.HINoAnswer -= HINoAnswer;
			AnswerParser.LYRDUnplugged -= LYRDUnplugged;
			AnswerParser.LYRDPlugged -= LYRDPlugged;
		}


		/// <summary>
		/// Polling stops first. If Bluetooth is off on the phone, the Bluetooth check screen opens;
		/// otherwise the lost-connection dialog is shown on the UI thread. Then the source goes
		/// offline and the flag blocks polling restarts in OnResume.
		/// </summary>
		private void HandleBTConnectionLost ()
		{
			StopAllRequests ();
			if (!BluetoothOnforDevice ()) {
				Intent intent = new Intent (this, typeof(BluetoothCheckActivity));
				intent.AddFlags (ActivityFlags.ClearTop);
				this.StartActivity (intent);
			} else {
				RunOnUiThread (() => {
					ShowConnectionLostAlert ();
				});
			}
			IsBTConnectionLost = true;
			AppStatus.SelectedSource = SOLDAFEN.Core.EnumSource.Offline;
		}

		private void RegisterBTReconnectionReceiver ()
		{
			// An ACL-connected broadcast means a Bluetooth device link came up. Clearing
			// AppRestarted re-arms ReconnectApp for that event.
			this.RegisterReceiver (mReceiver, new IntentFilter (BluetoothDevice.ActionAclConnected));
			AppRestarted = false;
		}

		protected void UnregisterBTReconnectionReceiver ()
		{
			// Several paths unregister, and UnregisterReceiver throws when the receiver is not
			// registered with this context, so that error is only logged.
			try {
				this.UnregisterReceiver (mReceiver);
			} catch (Exception e) {
				SoldafenTracer.Instance.Log (LogLevel.Error, "Exception in UnregisterBTReconnectionReceiver", e);
			}
		}

		/// <summary>
		/// Raised by PeriodicStatusRequest when the device gives no answer; the dialog is built on
		/// the UI thread.
		/// </summary>
		public void HINoAnswer ()
		{
			RunOnUiThread (new Action (() => {
				ShowNoAnswerAlert ();
			}));
		}

		protected void LYRDPlugged ()
		{
			RunOnUiThread (() => {
				// The dialog is left alone while the screen is finishing.
				if (!IsFinishing && alertDialogLYRD != null && alertDialogLYRD.IsShowing) {
					alertDialogLYRD.Dismiss ();
				}
			});
			// In DockLF mode, plugging the lanyard back in restarts the connection.
			if (AppStatus.AppMode == ApplicationMode.DockLF) {
				ReconnectApp ();
			}
		}

		protected void LYRDUnplugged ()
		{
			RunOnUiThread (() => {
				ShowLYRDUnpluggedAlert ();
			});
		}

		private void ShowLYRDUnpluggedAlert ()
		{
			var Builder = new AlertDialog.Builder (this);
			// Retry checks the plug state again.
			Builder.SetPositiveButton (this.Resources.GetString (Resource.String.str_LYRD_Retry), (sender, args) => {
				RetryLYRD ();
			});
			// The No button is offered only when ARC is available. It switches to DockLF with the
			// last paired side, raises ARCModeActive, and sends non-home screens back to the home
			// screen through GoToHome.
			if (SRStateManager.IsARCAvailable)
				Builder.SetNegativeButton (this.Resources.GetString (Resource.String.str_LYRD_No), (sender, args) => {
				SetAppMode (ApplicationMode.DockLF);
                AppStatus.PairedHISide = SOLDAFEN.Core.AppConfigurationManager.LastPairedHISide;
				if(ARCModeActive != null){
					ARCModeActive.Invoke();
				}
				if(!(this is HomeScreenActivity)){
					AppStatus.GoToHome = true;
					Finish();
				}
			});
			Builder.SetMessage (this.Resources.GetString (Resource.String.str_LYRD_Unplugged_Message_1))
			       .SetTitle (this.Resources.GetString (Resource.String.str_LYRD_Unplugged_Tittle));
			if (!IsFinishing) {
				// Any earlier unplug dialog is dismissed before it is replaced, so repeated unplug
				// events leave just one. The new dialog cannot be cancelled, which forces a
				// choice.
				if (alertDialogLYRD != null) {
					alertDialogLYRD.Dismiss ();
				}
				alertDialogLYRD = Builder.Create ();
				alertDialogLYRD.SetCancelable (false);
				alertDialogLYRD.SetCanceledOnTouchOutside (false);
				alertDialogLYRD.Show ();
			}
		}

		/// <summary>
		/// Marked async void because a dialog button calls it. The plug-state command is queued and
		/// its Response read on a worker task, so the button handler is not held up.
		/// </summary>
		private async void RetryLYRD ()
		{
			if (alertDialogLYRD != null) {
				alertDialogLYRD.Dismiss ();
			}

			string response = "";
			await Task.Factory.StartNew (() => {
				BaseCommand command = new GetLYRDPluggedStateCommand ();
				CommandQueue.EnqueueCommand (ref command);
				response = command.Response;
			});

			// Any reply other than UNPLUGGED, including an empty one, ends the flow without
			// showing a dialog.
			if (response.Equals ("UNPLUGGED")) {
				ShowLYRDUnpluggedAlert ();
			}
		}

		/// <summary>
		/// Called by the ACL-connected receiver and by LYRDPlugged. The receiver is unregistered
		/// first so that further connect broadcasts do not re-enter. A visible screen opens the
		/// connection manager once and finishes, and a second call before the receiver is
		/// registered again does nothing. A hidden screen only sets NeedsAppRestart.
		/// </summary>
		private void ReconnectApp ()
		{
			UnregisterBTReconnectionReceiver ();
			TriggerArcCommand = false;
			IsBTConnectionLost = false;
			if (IsVisible) {
				if (!AppRestarted) {
					NeedsAppRestart = false;
					AppRestarted = true;
					AppStatus.AppReconnecting = true;
					Intent intent = new Intent (this, typeof(ConnectionManagerActivity));
					intent.AddFlags (ActivityFlags.ClearTop);
					this.StartActivity (intent);
					Finish ();
				}
			} else {
				NeedsAppRestart = true;
			}
		}

		private void ShowNoAnswerAlert ()
		{
			// A plain warning whose OK button only closes it.
			AlertDialog.Builder Builder = new AlertDialog.Builder (this).SetPositiveButton (this.Resources.GetString (Resource.String.strOk), (sender, args) => {
				return;
			}).SetMessage (this.Resources.GetString (Resource.String.str_BT_WARNING_NO_ANSWER_MESSAGE)).SetTitle (this.Resources.GetString (Resource.String.strWarning));
			if (!IsFinishing) {
				AlertDialog alert = Builder.Create ();
				alert.SetCanceledOnTouchOutside (false);
				alert.Show ();
			}
		}


		public override void OnBackPressed ()
		{
			// Back only unloads sound effects. The base method is not called, so pressing back
			// does not close the screen.
			AudioManager mAudioManager = (AudioManager) Android.App.Application.Context.GetSystemService (Service.AudioService);
			mAudioManager.UnloadSoundEffects ();
		}



		private void ShowConnectionLostAlert ()
		{
			Dialog customDialog;
			// From Lollipop on, the dialog uses the device-default light dialog theme without an
			// action bar.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop) {
				customDialog = new Dialog (this, Android.Resource.Style.ThemeDeviceDefaultLightDialogNoActionBar);
			} else {
				customDialog = new Dialog (this);
			}
			customDialog.SetContentView (Resource.Layout.CustomAlertLayout);
			TextView title = (TextView)customDialog.FindViewById (Android.Resource.Id.Title);
			// When the platform title view exists, it is allowed to wrap onto several lines.
			if (title != null) {
				title.SetSingleLine (false);
			}
			customDialog.SetTitle (this.Resources.GetString (Resource.String.str_BT_WARNING_LOST_CONNECTION_TITLE));
			TextView customDialogText = customDialog.FindViewById<TextView> (Resource.Id.custom_alert_message);
			Button reconnectButton = customDialog.FindViewById<Button> (Resource.Id.custom_alert_button_reconnect);
			Button ARCButton = customDialog.FindViewById<Button> (Resource.Id.custom_alert_button_neutral);
			Button bluetoothButton = customDialog.FindViewById<Button> (Resource.Id.custom_alert_button_positive);
			customDialogText.Typeface = RCFontManager.Body;
			reconnectButton.Typeface = RCFontManager.Body;
			ARCButton.Typeface = RCFontManager.Body;
			bluetoothButton.Typeface = RCFontManager.Body;
			reconnectButton.Text = this.Resources.GetString (Resource.String.str_BT_WARNING_LOST_CONNECTION_RECONNECT);
			reconnectButton.Click += delegate {
				if (customDialog != null && customDialog.IsShowing) {
					customDialog.Dismiss ();
				}
				// If Bluetooth is still off, the enable request is sent and the dialog is shown
				// again, so the user can press reconnect once Bluetooth is on.
				if (!BluetoothOnforDevice ()) {
					Intent enableIntent = new Intent (BluetoothAdapter.ActionRequestEnable);
					StartActivityForResult (enableIntent, REQUEST_ENABLE_BT_FOR_RECONNECT);
					ShowConnectionLostAlert ();
				} else {
					UnregisterBTReconnectionReceiver ();
					// AdvancedSettings makes the background check unregister the receiver while
					// the user is in the connection manager.
					BTDisconnectRecover = EnumBTDisconnectRecover.AdvancedSettings;
					Intent intent = new Intent (this, typeof(ConnectionManagerActivity));
					intent.AddFlags (ActivityFlags.ClearTop);
					intent.PutExtra ("Reconnecting", true);
					StartActivity (intent);
					Finish ();
				}
			};
			ARCButton.Text = this.Resources.GetString (Resource.String.str_BT_WARNING_LOST_CONNECTION_ARC);
			bluetoothButton.Text = this.Resources.GetString (Resource.String.str_LYRD_No);
            // With ARC available, the neutral button opens setup and the positive button switches
            // to DockLF. Without ARC, the positive button is hidden, leaving only reconnect and
            // setup.
            if (SRStateManager.IsARCAvailable)
            {
                customDialogText.Text = this.Resources.GetString(Resource.String.str_BT_WARNING_LOST_CONNECTION_MESSAGE);
                ARCButton.Click += delegate
                {
                    if (customDialog != null && customDialog.IsShowing)
                    {
                        customDialog.Dismiss();
                    }
                    UnregisterBTReconnectionReceiver();
                    // SettingsScreen likewise keeps the receiver unregistered during setup.
                    BTDisconnectRecover = EnumBTDisconnectRecover.SettingsScreen;
                    Intent intent = new Intent(this, typeof(SetupScreen01Activity));
                    intent.AddFlags(ActivityFlags.ClearTop);
                    StartActivity(intent);
                    Finish();
                };
                bluetoothButton.Click += delegate
                {
                    TriggerArcCommand = true;
                    customDialog.Dismiss();

                    // ApplicationScreen lets the background check keep the receiver registered, so
                    // a returning link can still restart the app after the switch to DockLF.
                    BTDisconnectRecover = EnumBTDisconnectRecover.ApplicationScreen;
                    ActionBarBaseActivity.SetAppMode(ApplicationMode.DockLF);
                    AppStatus.PairedHISide = SOLDAFEN.Core.AppConfigurationManager.LastPairedHISide;
                    if (ARCModeActive != null)
                    {
                        ARCModeActive.Invoke();
                    }
                    if (!(this is HomeScreenActivity))
                    {
                        AppStatus.GoToHome = true;
                        Finish();
                    }
                };
            }
            else
            {
                customDialogText.Text = this.Resources.GetString(Resource.String.str_BT_WARNING_LOST_CONNECTION_DEMO_MESSAGE);
                bluetoothButton.Visibility = ViewStates.Gone;
                ARCButton.Click += delegate
                {
                    customDialog.Dismiss();
                    BTDisconnectRecover = EnumBTDisconnectRecover.SettingsScreen;
                    UnregisterBTReconnectionReceiver();
                    Intent intent = new Intent(this, typeof(SetupScreen01Activity));
                    intent.AddFlags(ActivityFlags.ClearTop);
                    StartActivity(intent);
                    Finish();
                };
            }
			customDialog.SetCancelable (false);
			customDialog.SetCanceledOnTouchOutside (false);
			if (!IsFinishing) {
				customDialog.Show ();
			}

		}
			

		/// <summary>
		/// Returns true if A2DP audio or a wired headset is on; a missing AudioManager counts as no
		/// headset.
		/// </summary>
		public static bool IsHeadsetConnected ()
		{
			AudioManager mAudioManager = (AudioManager)SOLDAFENApp.AppInstance.ApplicationContext.GetSystemService (Service.AudioService);
			if (mAudioManager != null) {
				if (mAudioManager.BluetoothA2dpOn || mAudioManager.WiredHeadsetOn) {
					return true;
				} else {
					return false;
				}
			} else {
				return false;
			}
		}

        private void disableAllSoundEffects()
        {
            var audioManager = (Android.Media.AudioManager)Android.App.Application.Context.GetSystemService(Service.AudioService);
            audioManager.UnloadSoundEffects();
            // Besides unloading click sounds, this mutes the system stream, so key and touch
            // sounds stay silent.
            audioManager.SetStreamMute(Stream.System, true);
        }

		/// <summary>
		/// Walks the running processes the app can see and silences sound effects for each
		/// foreground entry, so with several entries the muting repeats. A null list leaves the
		/// sound untouched.
		/// </summary>
		private void SOLDAFENApplicationRunning()
        {
			var activityManager = (Android.App.ActivityManager)SOLDAFENApp.AppInstance.ApplicationContext.GetSystemService(Service.ActivityService);

            var processes = activityManager.RunningAppProcesses;

            if (processes != null)
            {
                foreach (var info in processes)
                {
                    if (info.Importance == Importance.Foreground)
                    {
                        disableAllSoundEffects();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unloads sound effects on both screen-on and screen-off broadcasts; the two branches do the
    /// same work.
    /// </summary>
    [BroadcastReceiver]  [IntentFilter(new[] { Android.Content.Intent.ActionScreenOn, Android.Content.Intent.ActionScreenOff })]
	public class DetectScreenStateStateRecevier:BroadcastReceiver{

		// Set only by the second constructor and not read in OnReceive.
		public AppBaseActivity _mainActivity;

		public DetectScreenStateStateRecevier()
		{
		}

		public DetectScreenStateStateRecevier (AppBaseActivity activity)
		{
			_mainActivity = activity;
		}

		public override void OnReceive (Context context, Intent intent)
		{
			if (intent.Action.Equals(Intent.ActionScreenOn)) {
				AudioManager mAudioManager = (AudioManager)Android.App.Application.Context.GetSystemService (Service.AudioService);
				mAudioManager.UnloadSoundEffects ();
			}
			else if (intent.Action.Equals(Intent.ActionScreenOff)) {
				AudioManager mAudioManager = (AudioManager)Android.App.Application.Context.GetSystemService (Service.AudioService);
				mAudioManager.UnloadSoundEffects ();
			}
		}
	}
    /// <summary>
    /// Header row. It reuses convertView when one is given and otherwise inflates the header
    /// layout, then sets the text and font. GetViewType lets the adapter hand back only header
    /// views as convertView.
    /// </summary>
    public class ListRowHeader : IListRow
    {
        private readonly ListViewItem _listItem;
        private readonly Activity _context;

        public ListRowHeader(Activity context, ListViewItem listItem)
        {
            _context = context;
            _listItem = listItem;
        }

        private TextView _textViewItemText;

        public View GetView(View convertView)
        {

            if (convertView == null)
            {
                convertView = _context.LayoutInflater.Inflate(Resource.Layout.row_xh_header_text_view, null);
            }
            _textViewItemText = convertView.FindViewById<TextView>(Resource.Id.tv_xh_header_row);
            _textViewItemText.Text = _listItem.ItemText;
            _textViewItemText.Typeface = RCFontManager.Body;
            return convertView;
        }

        public int GetViewType()
        {
            return (int)ListViewItemType.WithHeader;
        }

        public ListViewItem GetItem()
        {
            return _listItem;
        }

        public int GetItemId()
        {
            return _listItem.RowId;
        }
    }
    /// <summary>
    /// Footer row; it works like the header row but uses the footer layout and view type.
    /// </summary>
    public class ListRowFooter : IListRow
    {
        private readonly ListViewItem _listItem;
        private readonly Activity _context;

        public ListRowFooter(Activity context, ListViewItem listItem)
        {
            _context = context;
            _listItem = listItem;
        }

        private TextView _textViewItemText;

        public View GetView(View convertView)
        {

            if (convertView == null)
            {
                convertView = _context.LayoutInflater.Inflate(Resource.Layout.row_xh_footer_text_view, null);
            }
            _textViewItemText = convertView.FindViewById<TextView>(Resource.Id.tv_xh_footer_row);
            _textViewItemText.Text = _listItem.ItemText;
            _textViewItemText.Typeface = RCFontManager.Body;
            return convertView;
        }

        public int GetViewType()
        {
            return (int)ListViewItemType.WithFooter;
        }

        public ListViewItem GetItem()
        {
            return _listItem;
        }

        public int GetItemId()
        {
            return _listItem.RowId;
        }
    }
	/// <summary>
	/// Image row with text and an icon from ImageId. It inflates a new view on every call, whatever
	/// convertView holds.
	/// </summary>
	public class ListRowImage : IListRow{


		ListViewItem _listItem;
		Activity context;

		public ListRowImage(Activity context, ListViewItem listItem){
			this.context = context;
			_listItem = listItem;
		}

		public View GetView (View convertView)
		{

			var view = context.LayoutInflater.Inflate(Resource.Layout.row_xh_text_image, null);
			view.FindViewById<TextView>(Resource.Id.tv_xh_image_row).Text = _listItem.ItemText;
			view.FindViewById<TextView>(Resource.Id.tv_xh_image_row).Typeface = RCFontManager.Body;
			view.FindViewById<ImageView>(Resource.Id.iv_xh_image_row).SetImageResource(_listItem.ImageId);

			return view;
		}

		public int GetViewType ()
		{
			return (int)ListViewItemType.WithImage;
		}

		public ListViewItem GetItem ()
		{
			return _listItem;
		}

		public int GetItemId ()
		{
			return _listItem.RowId;
		}
	}

	/// <summary>
	/// Single-text row; it also inflates a new view on every call.
	/// </summary>
	public class ListRowSingleText : IListRow{

		ListViewItem _listItem;
		Activity context;

		public ListRowSingleText(Activity context, ListViewItem listItem){
			this.context = context;
			_listItem = listItem;
		}

		public View GetView (View convertView)
		{

			var view = context.LayoutInflater.Inflate(Resource.Layout.row_xh_single_text, null);
			view.FindViewById<TextView>(Resource.Id.tv_xh_power_level).Text = _listItem.ItemText;
			view.FindViewById<TextView>(Resource.Id.tv_xh_power_level).Typeface = RCFontManager.Body;

			return view;
		}

		public int GetViewType ()
		{
			return (int)ListViewItemType.WithSingleText;
		}

		public ListViewItem GetItem ()
		{
			return _listItem;
		}

		public int GetItemId ()
		{
			return _listItem.RowId;
		}
	}

	/// <summary>
	/// Program row showing the icon, the name and a check mark for the selected program.
	/// </summary>
	public class ListRowProgramSelect: IListRow{

		private readonly ListViewItem _listItem;
		private readonly Activity context;

		public ListRowProgramSelect(Activity context, ListViewItem listItem){
			this.context = context;
			_listItem = listItem;
		}


		private ImageView _imgProgramIcon;
		private TextView _txtProgramName;
		private ImageView _imgProgramCheck;
		private EditText _editTextProgramName;

		public View GetView (View convertView)
		{

			var view = context.LayoutInflater.Inflate(Resource.Layout.row_xh_program, null);
			_txtProgramName = view.FindViewById<TextView>(Resource.Id.tv_xh_program_name);
			_txtProgramName.Typeface = RCFontManager.Body;
			_imgProgramIcon=view.FindViewById<ImageView>(Resource.Id.iv_xh_program_icon);
			_imgProgramCheck=view.FindViewById<ImageView>(Resource.Id.iv_xh_program_check);
			_editTextProgramName=view.FindViewById<EditText>(Resource.Id.edittext_program_name);
			_editTextProgramName.Typeface = RCFontManager.Body;
			_editTextProgramName.Text=_listItem.ItemText;
			_txtProgramName.Text=_listItem.ItemText;
			// InputTypes.Null keeps the plain name view from taking text input.
			_txtProgramName.InputType=Android.Text.InputTypes.Null;
			_imgProgramIcon.SetImageResource (_listItem.ImageId);
			if(_listItem.IsSelected){
				_imgProgramCheck.Visibility=ViewStates.Visible;
			}else{
				_imgProgramCheck.Visibility=ViewStates.Invisible;
			}
			// In program-name edit mode, the name is shown in an editable field instead and the
			// check mark is hidden whatever IsSelected says.
			if(SOLDAFENApp.AppInstance.IsProgramNameEditting){
				_editTextProgramName.Visibility=ViewStates.Visible;
				_txtProgramName.Visibility=ViewStates.Gone;
				_imgProgramCheck.Visibility=ViewStates.Invisible;
			}else{
				_editTextProgramName.Visibility=ViewStates.Gone;
				_txtProgramName.Visibility=ViewStates.Visible;
			}
			return view;
		}

		public int GetViewType ()
		{
			return (int)ListViewItemType.WithProgramSelect;
		}

		public ListViewItem GetItem ()
		{
			return this._listItem;
		}

		public int GetItemId ()
		{
			return this._listItem.RowId;
		}
	}
}
