using Android.Bluetooth;
using Common.Core;
using SOLDAFEN.Core;
using Java.IO;
using Java.Lang;

namespace SOLDAFEN.AndroidApp
{
    /// <summary>
    /// Makes one outgoing RFCOMM connection attempt to a single device. On success it hands the
    /// socket to the service; on failure it returns the service to listening.
    /// </summary>
    public class BTConnectThread : Thread
    {
        private BluetoothSocket mmSocket;
        private BluetoothDevice mmDevice;
        private BTCommunicationService btCommService;
		protected static BluetoothAdapter btAdapter;

        /// <summary>
        /// Constructor: Constrycts a new btconnectthread.
        /// </summary>
        /// <param name="device">Device.</param>
        /// <param name="service">Service.</param>
        public BTConnectThread(BluetoothDevice device, BTCommunicationService service)
        {
            mmDevice = device;
            btCommService = service;
            BluetoothSocket tmp = null;

			btAdapter = BluetoothAdapter.DefaultAdapter;

            // Create a socket for the connection

            try
            {
                // Bonded devices get an insecure socket. Unbonded devices get an authenticated
                // socket, which can make Android ask the user to pair.
                if(device.BondState == Bond.Bonded)
                    tmp = device.CreateInsecureRfcommSocketToServiceRecord(BTCommunicationService.MY_UUID);
                else
                    tmp= device.CreateRfcommSocketToServiceRecord(BTCommunicationService.MY_UUID);
            }
            catch (IOException e)
            {
                // If socket creation fails, mmSocket stays null.
                SoldafenTracer.Instance.Log(LogLevel.Error, "create() failed", e);
            }

            // Assign the socket to a variable
            mmSocket = tmp;
        }

        /// <summary>
        /// Run this instance.
        /// </summary>
        public override void Run()
        {
            SoldafenTracer.Instance.Log(LogLevel.Info, "BEGIN mConnectThread");
            Name = "ConnectThread";
            
			// In case the discover process is still running -> Cancel
            btAdapter.CancelDiscovery();

            // Initiate the connection
            try
            {
                // Blocks until the link is made or fails. Discovery was cancelled first because a
                // running scan slows connection attempts.
                mmSocket.Connect();
            }
            catch (IOException)
            {
                // In case the connection was not possible, send message to the UI Tile
                btCommService.ConnectionFailed();
                // Order on failure: notify the UI, close the socket, then restart listening
                // through Start.
                try
                {
                    // Clean up on the connection error
                    mmSocket.Close();
                }
                catch (IOException e)
                {
                    SoldafenTracer.Instance.Log(LogLevel.Error, "unable to close() socket during connection failure", e);
                }

                // Start the service over to listening mode
                btCommService.Start();
                // Returning here means Connected is never called with an unconnected socket.
                return;
            }

            // Set the system wide connect thread to null
            lock (this)
            {
                // Cleared before Connected is called so that Connected does not Cancel this thread
                // and close the freshly connected socket.
                btCommService.ConnectThread = null;
            }

            // Start the connected thread
            btCommService.Connected(mmSocket, mmDevice);
        }

        /// <summary>
        /// Cancel this instance.
        /// </summary>
        public void Cancel()
        {
            // Close the socket for this thread
            try
            {
                // The service also calls this from another thread to abort a pending Connect.
                mmSocket.Close();
            }
            catch (IOException e)
            {
                SoldafenTracer.Instance.Log(LogLevel.Error, "close() of connect socket failed", e);
            }
        }
    }
}
