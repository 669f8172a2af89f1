/*
 * Scans for nearby Bluetooth devices and tells the activity that started it whether any device
 * named SOLDAFENConstants.SR_NAME was found. OnCreate registers btReceiver, built with this
 * activity as its observer, for device-found and discovery-finished broadcasts, then starts
 * discovery. Matching devices go into the shared DiscoveredDevices list, which
 * ListSRDevicesActivity also reads. A scan ends on the platform's finished broadcast or after a
 * 20-second timer, and both routes end in DiscoveryFinished. The result is Ok when a device was
 * found; otherwise it is Canceled, with a BACK_PRESSED extra saying whether the user left or
 * nothing was found.
 */
using System;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.App;
using Android.Widget;
using SOLDAFEN.AndroidApp;
using SOLDAFEN.Core;
using System.Timers;

namespace SOLDAFEN.AndroidApp
{
    [Activity(Label = "FindSRActivity", Theme = "@style/Theme.Default", ScreenOrientation = ScreenOrientation.Portrait)]
    public class FindSRActivity : ActionBarBaseActivity, IBTBroadcastReceiverObserver
    {
        private BTBroadcastReceiver btReceiver;
        private BluetoothAdapter btAdapter;
        private System.Timers.Timer timerDiscovery;
        private TextView textViewSetupText1;
        private TextView textViewSetupText2;

        protected override void OnCreate(Bundle bundle)
        {
            SoldafenTracer.Instance.Log(Common.Core.LogLevel.INFO, "OnCreate of FindSRActivity");
            base.OnCreate(bundle);
            InitializeActionBar(Resource.String.setup_screen_action_bar_title, true);
            SetContentView(Resource.Layout.SetupScreenFindSRContent);
            textViewSetupText1 = FindViewById<TextView>(Resource.Id.setupScreen3Text1);
            textViewSetupText1.Typeface = RCFontManager.Body;
            textViewSetupText2 = FindViewById<TextView>(Resource.Id.setupScreen3Text2);
            textViewSetupText2.Typeface = RCFontManager.Body;
            btReceiver = new BTBroadcastReceiver(this);
            btAdapter = BluetoothAdapter.DefaultAdapter;

            // Default result, so a path that sets no result of its own still reports Canceled,
            // without a BACK_PRESSED extra.
            SetResult(Result.Canceled);

            // One receiver is registered for both actions; the single UnregisterReceiver in
            // OnDestroy removes both registrations.
            var filter = new IntentFilter(BluetoothDevice.ActionFound);
            RegisterReceiver(btReceiver, filter);

            filter = new IntentFilter(BluetoothAdapter.ActionDiscoveryFinished);
            RegisterReceiver(btReceiver, filter);

            DoDiscovery();
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            if (!AppStatus.IsSetupRunning)
            {
                Finish();
            }
        }

        protected override void OnDestroy()
        {
            // The timer is null when StartDiscovery failed, since it is only created after
            // discovery has started.
            if (timerDiscovery != null)
            {
                timerDiscovery.Stop();
            }
            UnregisterReceiver(btReceiver);
            base.OnDestroy();
        }

        private void DoDiscovery()
        {
            // Drops devices from an earlier scan, so the count checked in DiscoveryFinished covers
            // only this scan.
            DiscoveredDevices.Instance.Clear();
            // A running discovery is cancelled first so StartDiscovery begins a new scan.
            if (btAdapter.IsDiscovering)
            {
                btAdapter.CancelDiscovery();
            }
             // StartDiscovery returns false when the adapter cannot scan, for example with
             // Bluetooth off; that path shows an alert and creates no timer.
             if (!btAdapter.StartDiscovery())
            {
                NoBluetoothConnection ();
                return;
            }

            timerDiscovery = new System.Timers.Timer();
            // Caps the scan at 20000 ms, 20 seconds; OnTimedEvent stops the timer on its first
            // tick, so it fires once.
            timerDiscovery.Interval = 20000;
            timerDiscovery.Elapsed += OnTimedEvent;
            timerDiscovery.Enabled = true;

            timerDiscovery.Start();
        }

        /// <summary>
        /// Ticks on a thread-pool thread, so the result is handled on the UI thread, where the
        /// ActionDiscoveryFinished broadcast that cancelling may send also runs DiscoveryFinished.
        /// </summary>
        private void OnTimedEvent(System.Object sender, ElapsedEventArgs e)
        {
            timerDiscovery.Stop();
            RunOnUiThread(() =>
            {
                btAdapter.CancelDiscovery();
                DiscoveryFinished();
            });
        }

        public void OnReceive(Context context, Intent intent)
        {
            string action = intent.Action;

            // When discovery finds a device
            if (BluetoothDevice.ActionFound.Equals(action))
            {
                // Get the BluetoothDevice object from the Intent
                BluetoothDevice device = (BluetoothDevice)intent.GetParcelableExtra(BluetoothDevice.ExtraDevice);
                // Keeps only devices whose name equals SR_NAME, ignoring case; a null Name is
                // rejected before ToUpper is called on it.
                if (device != null && device.Name != null && device.Name.ToUpper().Equals(SOLDAFENConstants.SR_NAME.ToUpper()))
                {
                    SoldafenTracer.Instance.Log(Common.Core.LogLevel.INFO, "Smart Relay found");
                    DiscoveredDevices.Instance.AddDevice(device);
                }
            }
            else if (BluetoothAdapter.ActionDiscoveryFinished.Equals(action))
            {
                DiscoveryFinished();
            }
        }

        private void DiscoveryFinished()
        {
            // Ok when at least one matching device was collected, else the not-found result.
            if (DiscoveredDevices.Instance.GetDeviceCount() > 0)
            {
                DeviceDiscovered();
            }
            else
            {
                DeviceNotDiscovered();
            }
        }

        private void DeviceDiscovered()
        {
            // Make sure we're not doing discovery anymore
            btAdapter.CancelDiscovery();

            // Ok carries no extra; the found devices reach the next screen through
            // DiscoveredDevices, not through the intent.
            SetResult(Result.Ok);
            Finish();
        }

        private void DeviceNotDiscovered()
        {
            // Make sure we're not doing discovery anymore
            btAdapter.CancelDiscovery();

            var intent = new Intent();
            // BACK_PRESSED false means the scan ended with no match or could not start, as opposed
            // to true when the user leaves by Back or up.
            intent.PutExtra(SOLDAFENConstants.BACK_PRESSED, false);
            SetResult(Result.Canceled, intent);
            Finish();
        }

        public override void OnBackPressed()
        {
            // Make sure we're not doing discovery anymore
            btAdapter.CancelDiscovery();
            var intent = new Intent();
            intent.PutExtra(SOLDAFENConstants.BACK_PRESSED, true);
            SetResult(Result.Canceled, intent);
            Finish();
        }

        public override bool OnSupportNavigateUp()
        {
            // Make sure we're not doing discovery anymore
            btAdapter.CancelDiscovery();

            var intent = new Intent();
            intent.PutExtra(SOLDAFENConstants.BACK_PRESSED, true);
            // Same result as Back, set before the base navigation; returning true marks the up
            // action as handled.
            SetResult(Result.Canceled, intent);

            base.OnSupportNavigateUp();

            return true;
        }

        private void NoBluetoothConnection()
        {
            AlertDialog alertDialog = new AlertDialog.Builder(this)
            .SetPositiveButton(Resources.GetString(Resource.String.ok_label), delegate(object sender, DialogClickEventArgs args)
            {
                // OK goes through DeviceNotDiscovered, so a scan that could not start is reported
                // the same way as an empty one.
                DeviceNotDiscovered();
              })
            .SetMessage(Resources.GetString(Resource.String.no_bluetooth_connection))
            .SetTitle(Resources.GetString(Resource.String.no_bluetooth_connection)).Create();
            alertDialog.SetCanceledOnTouchOutside(false);
            alertDialog.Show();
        }
    }
}
