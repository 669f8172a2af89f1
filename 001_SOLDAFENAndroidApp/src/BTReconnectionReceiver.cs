/*
 * Watches Bluetooth broadcasts and raises the static ReconnectApp event when the device that
 * reports an ACL connection is the last connected device stored in AppConfigurationManager.
 */
using Android.Bluetooth;
using Android.Content;
using SOLDAFEN.Core;
using System;

namespace SOLDAFEN.AndroidApp
{
    /// <summary>
    /// Receiver for reconnection
    /// </summary>
    public class BTReconnectionReceiver : BroadcastReceiver
    {
        public delegate void ReconnectAppAppHandler();
        public static event ReconnectAppAppHandler ReconnectApp;

        public override void OnReceive(Context context, Intent intent)
        {
          string action = intent.Action;
            if (action.Equals("android.bluetooth.device.action.ACL_CONNECTED"))
            {
                BluetoothDevice device = (BluetoothDevice)intent.GetParcelableExtra(BluetoothDevice.ExtraDevice);
                // The event is raised only if someone has subscribed. Because it is static,
                // subscribers stay attached until ClearRestartAppEventHandlers removes all of
                // them.
                if (device.Address.Equals(AppConfigurationManager.LastConnectedDevice) && ReconnectApp != null)
                {
                    ReconnectApp();
                }
            }
        }

        //Clear all restart event handler references
        public static void ClearRestartAppEventHandlers()
        {
            ReconnectApp = null;
        }
    }
}
