/*
 * Lists the devices that FindSRActivity put into DiscoveredDevices and hands the one the user taps
 * to ManualPairingScreenActivity. SetupUI fills up to five fixed rows, devicelayout1 to
 * devicelayout5, from the first five list entries. Each row that is shown gets the device name and
 * a click handler that stores the address in deviceAddrToConnect and opens the manual pairing
 * screen with that address as an extra. Connected and ConnectionFailed are the IBTStateListener
 * callbacks: the first saves the last connected device and opens ConnectToSRActivity, the second
 * falls back to the manual pairing screen. Like the other setup screens, it closes on restart once
 * AppStatus.IsSetupRunning is false.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.App;
using Android.Widget;
using SOLDAFEN.AndroidApp;
using SOLDAFEN.Core;
using Android.Views;


namespace SOLDAFEN.AndroidApp
{
    [Activity(Label = "ListSRDevicesActivity", Theme = "@style/Theme.Default", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ListSRDevicesActivity : ActionBarBaseActivity, IBTStateListener
    {

        private Android.Bluetooth.BluetoothDevice device;
        /// <summary>
        /// Set by a row's click handler just before ConnectToDevice; NavigateToManualPairingScreen
        /// reads this field, so it is the value sent on as the "deviceAddrToConnect" extra.
        /// </summary>
        private string deviceAddrToConnect;
        private bool userPairedManually;
        private TextView textViewSetupText;


        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            InitializeActionBar(Resource.String.setup_screen_action_bar_title, true);
            SetContentView(Resource.Layout.SetupScreenListDevicesContent);
            textViewSetupText = FindViewById<TextView>(Resource.Id.setupScreenListSRText);
            textViewSetupText.Typeface = RCFontManager.Body;

            // The rows are filled once, here; returning to this screen does not refresh them from
            // DiscoveredDevices.
            SetupUI();
        }

        private void SetupUI()
        {
            View view;
            TextView deviceName, deviceAddr;
            // Only entries 0 to 4 get a row; with an empty list no row is made visible, and a
            // sixth or later device is not listed.
            List<BluetoothDevice> deviceList = DiscoveredDevices.Instance.GetDeviceList();
            // Each block repeats the same steps for the next slot, Count > n showing row n+1; with
            // 3 devices the tests > 0, > 1 and > 2 pass, so rows 1 to 3 show and rows 4 and 5 keep
            // their layout visibility.
            if (deviceList.Count > 0)
            {
                view = FindViewById<View>(Resource.Id.devicelayout1);
                view.Visibility = ViewStates.Visible;

                if (view != null)
                {
                    deviceName = view.FindViewById<TextView>(Resource.Id.TextView_Name);
                    deviceName.Typeface = RCFontManager.Body;
                    deviceName.Text = deviceList[0].Name;
                    // The address TextView only gets the font; its text stays as the layout
                    // defines it.
                    deviceAddr = view.FindViewById<TextView>(Resource.Id.TextView_Addr);
                    deviceAddr.Typeface = RCFontManager.Body;

                    // The handler copies the address at tap time, so the row tapped last decides
                    // what the manual pairing screen receives.
                    view.Click += delegate(object sender, EventArgs args)
                    {
                        deviceAddrToConnect = deviceList[0].Address;
                        ConnectToDevice(deviceAddrToConnect);
                    };
                }
            }
            if (deviceList.Count > 1)
            {
                view = FindViewById<View>(Resource.Id.devicelayout2);
                view.Visibility = ViewStates.Visible;

                if (view != null)
                {
                    deviceName = view.FindViewById<TextView>(Resource.Id.TextView_Name);
                    deviceName.Typeface = RCFontManager.Body;
                    deviceName.Text = deviceList[1].Name;
                    deviceAddr = view.FindViewById<TextView>(Resource.Id.TextView_Addr);
                    deviceAddr.Typeface = RCFontManager.Body;
                    view.Click += delegate(object sender, EventArgs args)
                    {
                        deviceAddrToConnect = deviceList[1].Address;
                        ConnectToDevice(deviceAddrToConnect);
                    };
                }
            }
            if (deviceList.Count > 2)
            {
                view = FindViewById<View>(Resource.Id.devicelayout3);
                view.Visibility = ViewStates.Visible;

                if (view != null)
                {
                    deviceName = view.FindViewById<TextView>(Resource.Id.TextView_Name);
                    deviceName.Typeface = RCFontManager.Body;
                    deviceName.Text = deviceList[2].Name;
                    deviceAddr = view.FindViewById<TextView>(Resource.Id.TextView_Addr);
                    deviceAddr.Typeface = RCFontManager.Body;
                    view.Click += delegate(object sender, EventArgs args)
                    {
                        deviceAddrToConnect = deviceList[2].Address;
                        ConnectToDevice(deviceAddrToConnect);
                    };
                }
            }
            if (deviceList.Count > 3)
            {
                view = FindViewById<View>(Resource.Id.devicelayout4);
                view.Visibility = ViewStates.Visible;

                if (view != null)
                {
                    deviceName = view.FindViewById<TextView>(Resource.Id.TextView_Name);
                    deviceName.Typeface = RCFontManager.Body;
                    deviceName.Text = deviceList[3].Name;
                    deviceAddr = view.FindViewById<TextView>(Resource.Id.TextView_Addr);
                    deviceAddr.Typeface = RCFontManager.Body;
                    view.Click += delegate(object sender, EventArgs args)
                    {
                        deviceAddrToConnect = deviceList[3].Address;
                        ConnectToDevice(deviceAddrToConnect);
                    };
                }
            }
            if (deviceList.Count > 4)
            {
                view = FindViewById<View>(Resource.Id.devicelayout5);
                view.Visibility = ViewStates.Visible;

                if (view != null)
                {
                    deviceName = view.FindViewById<TextView>(Resource.Id.TextView_Name);
                    deviceName.Typeface = RCFontManager.Body;
                    deviceName.Text = deviceList[4].Name;
                    deviceAddr = view.FindViewById<TextView>(Resource.Id.TextView_Addr);
                    deviceAddr.Typeface = RCFontManager.Body;
                    view.Click += delegate(object sender, EventArgs args)
                    {
                        deviceAddrToConnect = deviceList[4].Address;
                        ConnectToDevice(deviceAddrToConnect);
                    };
                }
            }
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            // Closes this screen once setup has ended, for example after Back on
            // ConnectToSRActivity or its quit button cleared the flag.
            if (!AppStatus.IsSetupRunning)
            {
                Finish();
            }

        }



        /// <summary>
        /// The argument is the value already stored in deviceAddrToConnect; the navigation reads
        /// that field.
        /// </summary>
        private void ConnectToDevice(string deviceAddr)
        {
            NavigateToManualPairingScreen();
        }

        /// <summary>
        /// Dismisses the progress indicator, saves the address as
        /// AppConfigurationManager.LastConnectedDevice and opens ConnectToSRActivity without
        /// finishing this screen, which OnRestart closes later if setup has ended.
        /// </summary>
        public void Connected()
        {
            ProgressIndicator.Dismiss();

            SoldafenTracer.Instance.Log(Common.Core.LogLevel.INFO, "Connected to Smart Relay");
            AppConfigurationManager.LastConnectedDevice = device.Address;
            StartActivity(typeof(ConnectToSRActivity));
        }

        /// <summary>
        /// On failure the manual pairing screen opens as the fallback, carrying the address tapped
        /// last.
        /// </summary>
        public void ConnectionFailed()
        {
            ProgressIndicator.Dismiss();

            SoldafenTracer.Instance.Log(Common.Core.LogLevel.INFO, "Could not connect to device!!");
            NavigateToManualPairingScreen();
        }

        private void NavigateToManualPairingScreen()
        {
            Intent manualPairingIntent = new Intent(this, typeof(ManualPairingScreenActivity));
            // The extra key is a literal string, so the receiving screen must read the same
            // "deviceAddrToConnect" key.
            manualPairingIntent.PutExtra("deviceAddrToConnect", deviceAddrToConnect);
            StartActivity(manualPairingIntent);
        }
    }
}
