/*
 * Filters the Android default adapter's bonded devices to those whose name matches
 * SOLDAFENConstants.SR_NAME, compared case-insensitively by upper-casing both sides. Callers can
 * ask whether Bluetooth is on, fetch the first match, check one address, list the matches or count
 * them. They can also read the last connected address, which is kept in AppConfigurationManager.
 * Every query rereads BondedDevices, so results follow the system's current pairings and nothing
 * is cached here.
 */
using System;
using System.Collections.Generic;
using Android.Bluetooth;

namespace SOLDAFEN.AndroidApp
{
    public class BTUtils
    {
        public static bool IsBluetoothActivated()
        {
            return BluetoothAdapter.DefaultAdapter.IsEnabled;
        }

        /// <summary>
        /// Returns the first name-matching bonded device in the order the bonded set enumerates, or
        /// null when Bluetooth is off or nothing matches; with two matching devices, which one
        /// comes back depends on that order.
        /// </summary>
        public static BluetoothDevice CheckIfAnyDeviceIsPaired()
        {
            if (!IsBluetoothActivated())
            {
                return null;
            }

            BluetoothDevice selectedDevice = null;


            if (BluetoothAdapter.DefaultAdapter.BondedDevices != null)
            {
                ICollection<BluetoothDevice> pairedDevices = BluetoothAdapter.DefaultAdapter.BondedDevices;
                if (pairedDevices != null && pairedDevices.Count > 0)
                {
                    foreach (BluetoothDevice dev in pairedDevices)
                    {
                        if ((dev.Address != null) && (dev.Name != null) && (dev.Name.ToUpper().Equals(SOLDAFENConstants.SR_NAME.ToUpper())))
                        {
                            selectedDevice = dev;
                            break;
                        }
                    }
                }
            }

            return selectedDevice;
        }

        /// <summary>
        /// True only when the address is well formed, Bluetooth is on, and one bonded device has
        /// both exactly this address (case-sensitive Equals) and the matching name; a bonded device
        /// at this address under another name gives false.
        /// </summary>
        public static bool CheckIfDeviceIsPaired(string deviceAddr)
        {
            if (deviceAddr == null)
            {
                return false;
            }

            if (!BluetoothAdapter.CheckBluetoothAddress(deviceAddr))
            {
                return false;
            }

            if (!IsBluetoothActivated())
            {
                return false;
            }

            bool srDeviceExists = false;


            if (BluetoothAdapter.DefaultAdapter.BondedDevices != null)
            {
                ICollection<BluetoothDevice> pairedDevices = BluetoothAdapter.DefaultAdapter.BondedDevices;
                if (pairedDevices != null && pairedDevices.Count > 0)
                {
                    foreach (BluetoothDevice dev in pairedDevices)
                    {
                        if ((dev.Address != null) && (dev.Name != null) && (dev.Address.Equals(deviceAddr)) && (dev.Name.ToUpper().Equals(SOLDAFENConstants.SR_NAME.ToUpper())))
                        {
                            srDeviceExists = true;
                        }
                    }
                }
            }

            return srDeviceExists;
        }

        /// <summary>
        /// Collects every name-matching device that has a non-null address, in bonded-set order;
        /// the list is empty, not null, when none match.
        /// </summary>
        public static IList<BluetoothDevice> GetPairedDevices()
        {
            ICollection<BluetoothDevice> pairedDevices = BluetoothAdapter.DefaultAdapter.BondedDevices;
            List<BluetoothDevice> srdevices = new List<BluetoothDevice>();

            foreach (BluetoothDevice device in pairedDevices)
            {
                if ((device.Address != null) && (device.Name != null) && (device.Name.ToUpper().Equals(SOLDAFENConstants.SR_NAME.ToUpper())))
                {
                    srdevices.Add(device);
                }
            }

            return srdevices;
        }

        /// <summary>
        /// Counts name matches without requiring a non-null address, so it can exceed the length of
        /// the GetPairedDevices list; it returns 0 when the bonded set is null or empty.
        /// </summary>
        public static int GetPairedSRCount()
        {
            int count = 0;
            if (BluetoothAdapter.DefaultAdapter.BondedDevices != null)
            {
                ICollection<BluetoothDevice> pairedDevices = BluetoothAdapter.DefaultAdapter.BondedDevices;
                if (pairedDevices != null && pairedDevices.Count > 0)
                {
                    foreach (BluetoothDevice dev in pairedDevices)
                    {
                        if ((dev.Name != null) && (dev.Name.ToUpper().Equals(SOLDAFENConstants.SR_NAME.ToUpper())))
                        {
                            ++count;
                        }
                    }
                }
            }

            return count;
        }

        public static string GetLastPairedDeviceAddress()
        {           
            return SOLDAFEN.Core.AppConfigurationManager.LastConnectedDevice;
        }
       
    }
    

}
