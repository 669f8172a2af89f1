/*
 * Holds one shared, lazily created list of Bluetooth devices that callers add to, count, read and
 * clear.
 */
using Android.Bluetooth;
using System.Collections.Generic;
using System.Linq;

namespace SOLDAFEN.AndroidApp
{
    public class DiscoveredDevices
    {
        private static DiscoveredDevices instance;
        private List<BluetoothDevice> deviceList;

        public static DiscoveredDevices Instance
        {
            get
            {
                if (instance == null)
                {
                    // The instance is created on first access, and every later access returns that
                    // same object.
                    instance = new DiscoveredDevices();
                }
                return instance;
            }
        }

        private DiscoveredDevices()
        {
            deviceList = new List<BluetoothDevice>();
        }

        /// <summary>
        /// add discover device to list
        /// </summary>
        public void AddDevice(BluetoothDevice device)
        {
            deviceList.Add(device);
        }

        // clear the device list
        public void Clear()
        {
            deviceList.Clear();
        }

        /// <summary>
        /// Gets total device count
        /// </summary>
        public int GetDeviceCount()
        {
            // LINQ Count() on a List gives the same value as the list's Count property.
            return deviceList.Count();
        }

        public List<BluetoothDevice> GetDeviceList()
        {
            // Returns the live list rather than a copy, so changes a caller makes through it
            // change the shared list.
            return deviceList;
        }
    }
}
