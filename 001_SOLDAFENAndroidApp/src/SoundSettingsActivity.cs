/*
 * Lets the user turn a mode flag (`IsARCModeOn`) on or off and pick one of three broadcast gain
 * levels. How the toggle behaves depends on `AppMode`. In Free mode it starts checked, and
 * unchecking it opens an exit dialog. In Live mode it works only when the configuration and
 * pairing allow it. In other modes it writes the flag directly. Toggle changes raise the static
 * `UpdateSoundSettingsScreen` event, which this activity handles only while resumed by rebuilding
 * the level list on the UI thread. Picking a level writes the gain to two singletons and
 * recalculates tone parameters on a background task, and each pause reports the current state to
 * the tracker.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Common.Core;

namespace SOLDAFEN.AndroidApp
{
    [Activity(
        Label = "LanguageSelectList",
        Theme = "@style/Theme.Default",
        ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation
        )]
    public class SoundSettingsActivity : AppBaseActivity
    {
        /// <summary>
        /// Request code passed to `StartActivityForResult` for the Bluetooth-enable prompt;
        /// `OnActivityResult` matches on it to decide whether to reconnect or re-show the
        /// connection-lost alert.
        /// </summary>
        const int REQUEST_ENABLE_BT = 1;
        public delegate void ExitARCModeHandler();
        /// <summary>
        /// Static events: this activity subscribes in `OnResume` and unsubscribes in `OnPause`, so
        /// a non-null event means a resumed instance is listening, and a paused instance is not
        /// left reachable from the static field.
        /// </summary>
        public static event ExitARCModeHandler ExitARC;

        public delegate void UpdateScreenHandler();
        public static event UpdateScreenHandler UpdateSoundSettingsScreen;

        TextView _textViewStandAloneModeToggle;
        /// <summary>
        /// One entry per broadcast level: label text, check-mark drawable, and whether that level
        /// matches the current gain.
        /// </summary>
        List<Tuple<string, int, bool>> items;
        ListView _listView;
        TextView _textViewBroadCastLevelHeader;
        TextView _textViewStandAloneMessgae;
        CompoundButton _toggleButton;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            InitializeActionBar(Resource.String.settings_page_title);
            SetContentView(Resource.Layout.SoundSettings);
            InitStandAloneUI();
            // `UpdateUI` must run after `InitStandAloneUI`, because in Live mode the init step may
            // force `IsARCModeOn` to false, and `UpdateUI` reads that flag to show or hide the
            // level list.
            UpdateUI();
        }

        protected override void OnResume()
        {
            base.OnResume();
            UpdateSoundSettingsScreen += UpdateScreen;
            ExitARC += ExitARCMode;
        }
        protected override void OnPause()
        {
            base.OnPause();
            UpdateSoundSettingsScreen -= UpdateScreen;
            ExitARC -= ExitARCMode;

            // Reports state on every pause, but only for Live ("connected") and Demo ("demo");
            // Free and any other mode report nothing. The broadcast level is only sent when the
            // mode flag is on.
            if (SOLDAFEN.Core.AppStatus.AppMode == SOLDAFEN.Core.ApplicationMode.Live)
            {
                if (SOLDAFEN.Core.AppConfigurationManager.IsARCModeOn)
                {
                    OmnitureTracker.TrackKeylock("keylock_on", "connected");
                    OmnitureTracker.TrackBroadcastLevel(GetBroadcastLevel(ARC.Core.ConfigurationManager.Instance.Gain), "connected");
                    OmnitureTracker.TrackStandAlone("standalone_on", "connected");

                }
                else
                {
                    OmnitureTracker.TrackKeylock("keylock_off", "connected");
                    OmnitureTracker.TrackStandAlone("standalone_off", "connected");

                }
            }
            else if (SOLDAFEN.Core.AppStatus.AppMode == SOLDAFEN.Core.ApplicationMode.Demo)
            {
                if (SOLDAFEN.Core.AppConfigurationManager.IsARCModeOn)
                {
                    OmnitureTracker.TrackKeylock("keylock_on", "demo");
                    OmnitureTracker.TrackBroadcastLevel(GetBroadcastLevel(ARC.Core.ConfigurationManager.Instance.Gain), "demo");
                    OmnitureTracker.TrackStandAlone("standalone_on", "demo");
                }
                else
                {
                    OmnitureTracker.TrackKeylock("keylock_off", "demo");
                    OmnitureTracker.TrackStandAlone("standalone_off", "demo");
                }
            }

        }

        void InitStandAloneUI()
        {
            _textViewStandAloneModeToggle = FindViewById<TextView>(Resource.Id.soundSetting_textViewStanaloneModeToggle);
            _textViewStandAloneMessgae = FindViewById<TextView>(Resource.Id.soundSetting_textViewStandAloneMessage);
            _textViewStandAloneModeToggle.Typeface = RCFontManager.Body;
            _textViewStandAloneMessgae.Typeface = RCFontManager.Body;
            _toggleButton = FindViewById<CompoundButton>(Resource.Id.toggleButtonARCMode);

            // Free mode: the toggle is forced on and unchecking it never writes `IsARCModeOn`; it
            // only opens the exit dialog, whose "No" button checks the toggle again. That re-check
            // fires `CheckedChange` with `Checked` true, which this handler ignores.
            if (SOLDAFEN.Core.AppStatus.AppMode == SOLDAFEN.Core.ApplicationMode.Free)
            {
                _toggleButton.Checked = true;
                _toggleButton.CheckedChange += (o, e) =>
             {
                 var toggle = (CompoundButton)o;
                 if (!toggle.Checked)
                 {
                     // `ExitARC` is non-null only between `OnResume` and `OnPause`, so a change
                     // arriving while paused does nothing.
                     if (ExitARC != null)
                     {
                         ExitARCMode();
                     }
                 }
             };
            }
            else if (SOLDAFEN.Core.AppStatus.AppMode == SOLDAFEN.Core.ApplicationMode.Live)
            {
                var configuration = SOLDAFEN.Core.SRRepository.GetSRConfiguration();

                // Live mode enables the toggle only when the stored configuration allows it and
                // pairing has completed.
                if (configuration.IsARCEnabled && SOLDAFEN.Core.AppConfigurationManager.IsARCPairingDone)
                {
                    _toggleButton.Checked = SOLDAFEN.Core.AppConfigurationManager.IsARCModeOn;
                    _toggleButton.CheckedChange += (o, e) =>
                   {
                       var toggle = (CompoundButton)o;
                       SOLDAFEN.Core.AppConfigurationManager.IsARCModeOn = toggle.Checked;
                       // Raising this event calls `UpdateScreen` on the subscribed instance, which
                       // rebuilds the list so the level rows appear or vanish with the new flag
                       // value.
                       if (UpdateSoundSettingsScreen != null)
                       {
                           UpdateSoundSettingsScreen();
                       }
                   };
                }
                else
                {
                    // Otherwise the flag is cleared and the toggle disabled, so the following
                    // `UpdateUI` hides the level list.
                    SOLDAFEN.Core.AppConfigurationManager.IsARCModeOn = false;
                    _toggleButton.Checked = false;
                    _toggleButton.Enabled = false;
                }
            }
            else
            {
                _toggleButton.Checked = SOLDAFEN.Core.AppConfigurationManager.IsARCModeOn;
                _toggleButton.CheckedChange += (o, e) =>
                   {
                       var toggle = (CompoundButton)o;
                       SOLDAFEN.Core.AppConfigurationManager.IsARCModeOn = toggle.Checked;
                       if (UpdateSoundSettingsScreen != null)
                           UpdateSoundSettingsScreen();
                   };
            }

        }
        /// <summary>
        /// Rebuilds the adapter on every call. A row is marked selected only when the current gain
        /// equals its `GainArray` entry exactly. For example, a gain equal to `GainArray[1]` marks
        /// only "medium", and a gain matching none of the three entries marks no row.
        /// </summary>
        void UpdateUI()
        {
            _textViewBroadCastLevelHeader = FindViewById<TextView>(Resource.Id.soundSetting_textviewBroadCastLevelHeader);
            _textViewBroadCastLevelHeader.Typeface = RCFontManager.Body;
            _listView = FindViewById<ListView>(Resource.Id.soundSettings_listViewBC);
            items = new List<Tuple<string, int, bool>>();
            items.Add(new Tuple<string, int, bool>(Resources.GetString(Resource.String.low), Resource.Drawable.check_mark, ARC.Core.ConfigurationManager.Instance.Gain == Common.Core.Constants.GainArray[0]));
            items.Add(new Tuple<string, int, bool>(Resources.GetString(Resource.String.medium), Resource.Drawable.check_mark, ARC.Core.ConfigurationManager.Instance.Gain == Common.Core.Constants.GainArray[1]));
            items.Add(new Tuple<string, int, bool>(Resources.GetString(Resource.String.high), Resource.Drawable.check_mark, ARC.Core.ConfigurationManager.Instance.Gain == Common.Core.Constants.GainArray[2]));


            _listView.Adapter = new LanguageSelectListAdapter(this, items);
            // Removing before adding keeps repeated `UpdateUI` calls from stacking duplicate click
            // handlers.
            _listView.ItemClick -= OnBroadcastLevelItemClick;
            _listView.ItemClick += OnBroadcastLevelItemClick;

            if (SOLDAFEN.Core.AppConfigurationManager.IsARCModeOn)
            {
                _listView.Visibility = ViewStates.Visible;
                _textViewBroadCastLevelHeader.Visibility = ViewStates.Visible;
            }
            else
            {
                _listView.Visibility = ViewStates.Gone;
                _textViewBroadCastLevelHeader.Visibility = ViewStates.Gone;
            }
        }
        /// <summary>
        /// `e.Position` 0, 1 or 2 indexes `GainArray` in the same order the rows were added (low,
        /// medium, high). Recalculation is started without waiting, so `UpdateUI` redraws the check
        /// marks immediately, possibly before the recalculation finishes.
        /// </summary>
        void OnBroadcastLevelItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            ARC.Core.ConfigurationManager.Instance.Gain = Constants.GainArray[e.Position];
            Common.Core.ToneGenerationParameters.Instance.Gain = Constants.GainArray[e.Position];
            RecalculateInitialParamenters();
            UpdateUI();
        }
        void UpdateScreen()
        {
            RunOnUiThread(() =>
            {
                UpdateUI();
            });

        }

        /// <summary>
        /// Runs `ToneGenerationParameters.Recalculate` on a thread-pool thread so the UI thread is
        /// not blocked; callers do not wait for it.
        /// </summary>
        async void RecalculateInitialParamenters()
        {
            await Task.Run(() => { Recalculate(); });

        }
        void Recalculate()
        {
            ToneGenerationParameters.Instance.Recalculate();
        }
        /// <summary>
        /// Sets `Result.Ok` before finishing so the calling activity receives a result.
        /// </summary>
        public override void OnBackPressed()
        {
            SetResult(Result.Ok);
            base.OnBackPressed();
            this.Finish();
        }
        public override bool OnSupportNavigateUp()
        {
            SetResult(Result.Ok);
            base.OnSupportNavigateUp();
            return true;
        }

        /// <summary>
        /// "Yes" leaves `IsARCModeOn` unchanged and goes straight to the connection-lost alert.
        /// "No" re-checks the toggle on the UI thread.
        /// </summary>
        void ExitARCMode()
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
            alert.SetPositiveButton(Resources.GetString(Resource.String.yes), (dialogSender, args) =>
                    {
                        ShowConnectionLostAlert();
                    });
            alert.SetNegativeButton(Resources.GetString(Resource.String.no), (dialogSender, args) =>
                    {
                        RunOnUiThread(() =>
                        {
                            _toggleButton.Checked = true;
                        });
                    });
            alert.SetMessage(Resources.GetString(Resource.String.exitARCModeMessage));
            alert.SetTitle(Resources.GetString(Resource.String.exitARCModeTitle));
            alert.Show();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Only the Bluetooth-enable request is handled. If the user enables Bluetooth, the app
            // reconnects; if the user refuses, the connection-lost alert is shown again, so it
            // repeats until they reconnect or choose forget.
            switch (requestCode)
            {
                case REQUEST_ENABLE_BT:
                    if (resultCode == Result.Ok)
                    {
                        var intent = new Intent(this, typeof(ConnectionManagerActivity));
                        // `ClearTop` with the "Reconnecting" extra reuses an existing
                        // `ConnectionManagerActivity` in the back stack, and `Finish` removes this
                        // screen.
                        intent.AddFlags(ActivityFlags.ClearTop);
                        intent.PutExtra("Reconnecting", true);
                        StartActivity(intent);
                        Finish();
                    }
                    else
                    {
                        ShowConnectionLostAlert();
                    }
                    break;
            }
        }
        /// <summary>
        /// Non-cancelable, so the user must choose. Reconnect asks the system to enable Bluetooth
        /// if `BluetoothOnforDevice` returns false, otherwise it opens the connection manager.
        /// Forget returns to `SetupScreen01Activity`.
        /// </summary>
        void ShowConnectionLostAlert()
        {
            Android.App.AlertDialog.Builder alert = new Android.App.AlertDialog.Builder(this);
            alert.SetPositiveButton(Resources.GetString(Resource.String.reconnect), (dialogSender, args) =>
                    {

                        if (!BluetoothOnforDevice())
                        {
                            Intent enableBtIntent = new Intent(Android.Bluetooth.BluetoothAdapter.ActionRequestEnable);
                            StartActivityForResult(enableBtIntent, REQUEST_ENABLE_BT);
                        }
                        else
                        {
                            var intent = new Intent(this, typeof(ConnectionManagerActivity));
                            intent.AddFlags(ActivityFlags.ClearTop);
                            intent.PutExtra("Reconnecting", true);
                            StartActivity(intent);
                            Finish();
                        }
                    });
            alert.SetNegativeButton(Resources.GetString(Resource.String.forget), (dialogSender, args) =>
                       {
                           var intent = new Intent(this, typeof(SetupScreen01Activity));
                           intent.AddFlags(ActivityFlags.ClearTop);
                           StartActivity(intent);
                           Finish();
                       });
            alert.SetMessage(Resources.GetString(Resource.String.ConnectionTimedOutMessage));
            alert.SetTitle(Resources.GetString(Resource.String.connectionLost));
            alert.SetCancelable(false);
            alert.Show();
        }

        /// <summary>
        /// Maps a gain to a tracking label by exact comparison with `GainArray`. For example, a
        /// gain equal to `GainArray[2]` gives "High", and any unmatched value is reported as "Low".
        /// </summary>
        string GetBroadcastLevel(double gainValue)
        {
            if (gainValue == Constants.GainArray[0])
                return "Low";
            else if (gainValue == Constants.GainArray[1])
                return "Medium";
            else if (gainValue == Constants.GainArray[2])
                return "High";
            else
                return "Low";
        }
    }
}
