using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Common.Core;
using SOLDAFEN.Core;
using Java.IO;
using Java.Util;
using System.Runtime.CompilerServices;

namespace SOLDAFEN.AndroidApp
{
    /// <summary>
    /// Bluetooth communication manager.
    /// </summary>
    public class BTCommunicationService
    {
        // Debugging
        const bool Debug = true;

        // Name for the SDP record when creating server socket
        public const string NAME = "fenreRiaConnection";

        // Unique UUID for this application
        public static UUID MY_UUID = UUID.FromString("00001101-0000-1000-8000-00805F9B34FB");

        // Constants that indicate the current connection state
        public const int STATE_NONE = 0;       // we're doing nothing
        public const int STATE_LISTEN = 1;     // now listning for incoming connections
        public const int STATE_CONNECTING = 2; // now initiating an outgoing connection
        public const int STATE_CONNECTED = 3;  // now connected to a remote device
		/// <summary>
		/// CONNECTION_FAILED and CONNECTION_LOST are not connection states. They are sent in Arg1
		/// of the MESSAGE_TOAST message so the handler can tell the two failures apart.
		/// </summary>
		public const int CONNECTION_FAILED = 4;
		public const int CONNECTION_LOST = 5;
        // Member fields

        protected static Handler handler; // Instance of the parent handler

        private BTAcceptThread acceptThread; // This is where the listning thread is running

        private BTConnectThread connectThread; // This is where the connection thread is running

        private BTCommunicationThread communicationThread; // This is where the communication is running

        /// <summary>
        /// Static, so every instance of the service shares one state. Each constructor resets it to
        /// STATE_NONE.
        /// </summary>
        private static int state;
        /// <summary>
        /// BTConnectThread sets this to null once its socket has connected and before it calls
        /// Connected. Connected therefore does not Cancel that thread and close the socket it is
        /// about to hand over.
        /// </summary>
        public BTConnectThread ConnectThread {
			get {
				return connectThread;
			}
			set {
				connectThread = value;
			}
		}

        /// <summary>
        /// Constructor: Constrycts a new btcommunicationservice.
        /// </summary>
        /// <param name="context">Context1.</param>
        /// <param name="pHandler">P handler.</param>
        public BTCommunicationService(Context context, Handler pHandler)
        {
            state = STATE_NONE;
            // The handler is static, so a newly constructed service sends the messages of all
            // threads to its handler.
            handler = pHandler;
        }

        /// <summary>
        /// Set the current state of the connection.
        /// </summary>
        /// <param name="pState">P state.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        void SetState(int pState)
        {
            SoldafenTracer.Instance.Log(LogLevel.Info, "setState() " + state + " -> " + pState);
            // The new state goes to the handler in Arg1. Arg2 is unused and set to -1.
            state = pState;

            // Give the new state to the parent handler.
            handler.ObtainMessage(Constants.MESSAGE_STATE_CHANGE, state, -1).SendToTarget();
        }

        /// <summary>
        /// Return the current state of the Bluetooth communication.
        /// </summary>
        /// <returns>The state.</returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public int GetState()
        {
            return state;
        }

        /// <summary>
        /// Start the service. Specifically start up the AcceptThread to start a
        /// session in listening (server) mode. Called by the Activity onResume().
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Start()
        {
            SoldafenTracer.Instance.Log(LogLevel.Info, "start()");

            // Cancel any thread that is attempting to make a connect
            if (connectThread != null)
            {
                connectThread.Cancel();
                connectThread = null;
            }

            // Cancel any currently running communication thread
            if (communicationThread != null)
            {
                communicationThread.Cancel();
                communicationThread = null;
            }

            // Start the thread to listen on a BluetoothServerSocket
            if (acceptThread == null)
            {
                // Only one accept thread is kept. A listener that is already running is left
                // alone, not restarted.
                acceptThread = new BTAcceptThread(this);
                acceptThread.Start();
            }

            // Update UI tile
            SetState(STATE_LISTEN);
        }

        /// <summary>
        /// Start the ConnectThread to initiate a connection to a remote device.
        /// </summary>
        /// <param name="device">The BluetoothDevice to connect.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Connect(BluetoothDevice device)
        {
            SoldafenTracer.Instance.Log(LogLevel.Info, "connect to: " + device);

            // Cancel any thread attempting to make a connection
            if (state == STATE_CONNECTING && connectThread != null)
            {
                // A pending connect is cancelled only while the state is still STATE_CONNECTING.
                // An established link is closed through the communication thread below.
                connectThread.Cancel();
                connectThread = null;
            }

            // Cancel any currently running communication thread
            if (communicationThread != null)
            {
                communicationThread.Cancel();
                communicationThread = null;
            }

            // Start the thread to connect with the given device
            connectThread = new BTConnectThread(device, this);
            // The accept thread keeps running during an outgoing attempt. It is cancelled only in
            // Connected.
            connectThread.Start();

            // Update UI tile
            SetState(STATE_CONNECTING);
        }

        /// <summary>
        /// Connected the specified socket and device.
        /// </summary>
        /// <param name="socket">The BluetoothSocket on which the connection was made.</param>
        /// <param name="device">The BluetoothDevice that has been connected.</param> 
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Connected(BluetoothSocket socket, BluetoothDevice device)
        {
            SoldafenTracer.Instance.Log(LogLevel.Info, "Connected");

            // Cancel the thread that completed the connection
            if (connectThread != null)
            {
                // This no longer matches the thread that made the connection, because that thread
                // cleared ConnectThread first. Cancel closes the socket of any other pending
                // attempt.
                connectThread.Cancel();
                connectThread = null;
            }

            // Cancel any currently running communication thread
            if (communicationThread != null)
            {
                communicationThread.Cancel();
                communicationThread = null;
            }

            // Cancel any thread currently running a serversocket
            if (acceptThread != null)
            {
                // The listener is dropped while a link is active. Start creates a new one when the
                // service returns to listening.
                acceptThread.Cancel();
                acceptThread = null;
            }

            // Start the thread to manage the connection and perform transmissions
            communicationThread = new BTCommunicationThread(socket, this, handler);
            communicationThread.Start();

            // Send the name of the connected device back to the UI Tile
            Message msg = handler.ObtainMessage(Constants.MESSAGE_DEVICE_NAME);
            // The device name is queued before the STATE_CONNECTED change, so the handler receives
            // the name first.
            Bundle bundle = new Bundle();
            bundle.PutString(Constants.DEVICE_NAME, device.Name);
            msg.Data = bundle;
            handler.SendMessage(msg);

            // Update UI tile
            SetState(STATE_CONNECTED);
        }

        /// <summary>
        /// Stop all threads.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Stop()
        {
            SoldafenTracer.Instance.Log(LogLevel.Info, "stop");

            if (connectThread != null)
            {
                connectThread.Cancel();
                connectThread = null;
            }

            if (communicationThread != null)
            {
                communicationThread.Cancel();
                communicationThread = null;
            }

            if (acceptThread != null)
            {
                acceptThread.Cancel();
                acceptThread = null;
            }

            // With all three fields null, a following Start creates a fresh accept thread.
            SetState(STATE_NONE);
        }

        /// <summary>
        /// Write data to the ConnectedThread in an unsynchronized manner.
        /// </summary>
        /// <param name="out">The bytes to write.</param>
        public void Write(byte[] @out)
        {
            // Create temporary object
            BTCommunicationThread tmpCommThread;

            // Synchronize a copy of the ConnectedThread
            lock (this)
            {
                // Writes made while not connected are dropped without notice.
                if (state != STATE_CONNECTED)
                {
                    return;
                }

                // Only the reference is taken under the lock. A slow socket write then does not
                // block Connect, Stop or the other synchronized calls.
                tmpCommThread = communicationThread;
            }

            // Perform the write unsynchronized
            tmpCommThread.Write(@out);
        }

        /// <summary>
        /// Indicate that the connection attempt failed and notify the UI Tile.
        /// </summary>
        public void ConnectionFailed()
        {
            // Update UI tile
            SetState(STATE_LISTEN);

            // Send a failure message back to the Tile
            Message msg = handler.ObtainMessage(Constants.MESSAGE_TOAST);
            // State returns to STATE_LISTEN before the toast is sent. BTConnectThread calls Start
            // right after this to restart the listener.
            Bundle bundle = new Bundle();
            bundle.PutString(Constants.TOAST, "Unable to connect device");
            msg.Data = bundle;
			msg.Arg1 = CONNECTION_FAILED;
            handler.SendMessage(msg);
        }

        /// <summary>
        /// Indicate that the connection was lost and notify the UI Tile.
        /// </summary>
        public void ConnectionLost()
        {
            // Update UI tile
            SetState(STATE_LISTEN);

            // Send a failure message back to the Tile
            Message msg = handler.ObtainMessage(Constants.MESSAGE_TOAST);
            Bundle bundle = new Bundle();
            bundle.PutString(Constants.TOAST, "Device connection was lost");
            msg.Data = bundle;
			msg.Arg1 = CONNECTION_LOST;
            handler.SendMessage(msg);
        }
    }
}
