/*
 * Serves as the single shared entry point for the Bluetooth link. The first Connect creates the
 * communication service lazily, and outgoing text commands are sent as ASCII bytes ending in a
 * carriage return. The manager passes itself to a BTHandler as observer and dispatches the Message
 * objects it receives in HandleMessage. State changes go to the state listener, received bytes go
 * to the answer parser after line breaks and NUL characters are stripped, and failures or losses
 * go to the listener or the static BTConnectionLost event. BtStateListener has to be set before a
 * connection reports connected or failed, because both paths call it directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.OS;
using SOLDAFEN.Core;
using Common.Core;
using SOLDAFEN.AndroidApp;
using Android.Bluetooth;

namespace SOLDAFEN.AndroidApp
{
    public class BTCommunicationManager : IBTHandlerObserver, ISRCommunicationManager
    {
        //Constants for states
        public const int MESSAGE_STATE_CHANGE = 1;
        public const int MESSAGE_READ = 2;
        public const int MESSAGE_WRITE = 3;
        public const int MESSAGE_DEVICE_NAME = 4;
        public const int MESSAGE_TOAST = 5;

        // Key names received from the BluetoothChatService Handler
        public const string DEVICE_NAME = "device_name";
        public const string TOAST = "toast";

        // Intent request codes
        private const int REQUEST_CONNECT_DEVICE = 1;
        private const int REQUEST_ENABLE_BT = 2;

        public delegate void BTConnectionLostHandler ();
        /// <summary>
        /// Static, so subscriptions are not tied to any one connection;
        /// ClearBTConnectionLostHandlers drops every subscriber at once.
        /// </summary>
        public static event BTConnectionLostHandler BTConnectionLost;
        private static BTCommunicationManager instance;


        private BTCommunicationService btCommService;
        /// <summary>
        /// While true, received data is logged and discarded instead of being parsed.
        /// </summary>
        private bool isSetupRunning;



        private BTHandler btHandler;
        private IBTStateListener btStateListener;

         /**
         * Constructor to block outside creation. 
         */
        private BTCommunicationManager()
        {
            // The handler gets this manager as its observer, which links it to HandleMessage
            // through IBTHandlerObserver.
            btHandler = new BTHandler(this);
        }

        public static void ClearBTConnectionLostHandlers() {
            BTConnectionLost = null;
        }
         
        /// <summary>
        // Return Singleton instance. 
        /// </summary>
        public static BTCommunicationManager Instance
        {
            get
            {
                // Created on first access, without locking.
                if(instance == null)
                {
                    instance = new BTCommunicationManager();
                }

                return instance;
            }
        }

        public IBTStateListener BtStateListener
        {
            get
            {
               return this.btStateListener;
            }

            set
            {
                this.btStateListener = value;
            }
        }

        public BTCommunicationService CommService
        {
            get
            {
                // Null until the first Connect creates the service.
                return instance.btCommService;
            }
        }

        /// <summary>
        /// The service is created only on the first call, so the context passed to later calls is
        /// not used; Start always runs before Connect(device).
        /// </summary>
        public void Connect(Context context, BluetoothDevice device)
        {
            if (this.btCommService == null)
            {
                btCommService = new BTCommunicationService(context, btHandler);
            }
            this.StartBluetoothService();
            this.btCommService.Connect(device);
        }

        public void StartBluetoothService()
        {
            if (btCommService != null)
            {
                btCommService.Start();
            }
        }

        public void StopBluetoothService()
        {
            if (btCommService != null)
            {
                btCommService.Stop();
            }
        }

        public void HandleMessage(Message msg)
        {
            switch (msg.What)
            {
                case MESSAGE_STATE_CHANGE:
                    this.BluetoothMessageStateChange(msg);
                    break;
                case MESSAGE_READ:
                    if (isSetupRunning)
                    {
                        SoldafenTracer.Instance.Log (LogLevel.Info, "Message Read (Ignore message, because setup is running)");
                    }
                    else
                    {
                        this.BTHandlerMessageReceived(msg);
                    }
                    break;
                case MESSAGE_TOAST:
                    this.BluetoothMessageToast (msg);
                    break;
            }
        }

        public void SendBTMessage(string message)
        {
            // Sends nothing unless connected. When no service exists yet, this check passes and
            // the null test below drops the message instead.
            if (btCommService != null && btCommService.GetState() != BTCommunicationService.STATE_CONNECTED)
            {
                return;
            }

            if (message != null && btCommService != null && message.Length > 0)
            {
                // Each message gets a trailing carriage return, e.g. "ABC" goes out as the four
                // bytes of "ABC\r"; Encoding.ASCII turns any non-ASCII character into '?'.
                message += "\r";
                // Get the message bytes and tell the BluetoothService to write
                byte[] send = System.Text.Encoding.ASCII.GetBytes(message);
                btCommService.Write(send);
            }
        }

        public void SendBTCommand (BaseCommand command)
        {
            SendBTMessage (command.GetCommandString ());
        }

        public void SendBTCommands (IList<BaseCommand> cmdList)
        {
            // Sends in list order, with one Write per command.
            foreach (BaseCommand command in cmdList) {
                SendBTCommand (command);
            }
        }
            
        public void BTMessageReceived(string msg)
        {
            // Removes every LF, CR and NUL anywhere in the text, e.g. "OK\r\n\0" becomes "OK",
            // before parsing.
            string strMessage = msg.Replace ("\n", string.Empty).Replace ("\r", string.Empty).Replace ("\0", string.Empty);
            AnswerParser.Parse(strMessage);
        }

        private void BTHandlerMessageReceived(Message msg)
        {
            object lockObject = new object();

            lock (lockObject)
            {
                // Obj carries the raw bytes read by the service, and the whole array is decoded.
                // Any trailing zero bytes become NUL characters, which BTMessageReceived strips.
                byte[] readBuf = (byte[])msg.Obj;
                string strMessage = System.Text.Encoding.ASCII.GetString(readBuf);
                this.BTMessageReceived(strMessage);
                readBuf = null;
            }
        }

        private void BluetoothMessageStateChange (Message msg)
        {
            // Arg1 carries the connection state. Only STATE_CONNECTED raises the connected
            // callback; the other states are only logged.
            switch (msg.Arg1)
            {
                case BTCommunicationService.STATE_CONNECTED:
                    SoldafenTracer.Instance.Log (LogLevel.Info, "State Connected");
                    this.SRConnected ();
                    break;
                case BTCommunicationService.STATE_CONNECTING:
                    SoldafenTracer.Instance.Log (LogLevel.Info, "State Connecting");
                    break;
                case BTCommunicationService.STATE_LISTEN:
                    SoldafenTracer.Instance.Log (LogLevel.Info, "State Listen");
                    break;
                case BTCommunicationService.STATE_NONE:
                    SoldafenTracer.Instance.Log (LogLevel.Info, "State None");
                    break;
            }
        }

        private void BluetoothMessageToast (Message msg)
        {
            // Arg1 CONNECTION_FAILED reports a failed connect to BtStateListener and
            // CONNECTION_LOST raises BTConnectionLost; other values are ignored.
            switch (msg.Arg1)
            {
                case BTCommunicationService.CONNECTION_FAILED:
                    this.btStateListener.ConnectionFailed();
                    break;
                case BTCommunicationService.CONNECTION_LOST:
                    this.ConnectionLost ();
                    break;
            }
        }

        private void ConnectionLost ()
        {
            if (BTConnectionLost != null)
            {
                // Invokes every subscriber synchronously on the calling thread.
                BTConnectionLost ();
            }
        }

        private void SRConnected()
        {
            this.btStateListener.Connected();
        }
    }
}
