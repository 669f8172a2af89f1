/*
 * Runs a background thread that listens for incoming RFCOMM Bluetooth connections and passes each
 * accepted socket to the communication service. The constructor opens the listening server socket
 * on the default adapter. If that fails, the socket stays null and Run returns without looping.
 * Run keeps accepting while the service is not connected, and under a lock on the service it
 * either hands each socket over or closes it. Cancel closes the server socket, which makes a
 * blocked Accept throw and so ends Run.
 */
using Android.Bluetooth;
using Common.Core;
using SOLDAFEN.Core;

namespace SOLDAFEN.AndroidApp
{
    public class BTAcceptThread : Java.Lang.Thread
    {
        /// <summary>
        /// Null when listening could not be started in the constructor; Run then skips its loop and
        /// Cancel does nothing.
        /// </summary>
        private BluetoothServerSocket btServerSocket;
        private BTCommunicationService btCommService;
        private BluetoothAdapter btAdapter;


        public BTAcceptThread(BTCommunicationService service)
        {
            btCommService = service;
            btAdapter = BluetoothAdapter.DefaultAdapter;
            BluetoothServerSocket tmp = null;
            // Create a new listening server socket
            try
            {
                // Registers a service record under the service's shared UUID, so clients using
                // that UUID reach this socket; an IOException here is only logged.
                tmp = btAdapter.ListenUsingRfcommWithServiceRecord("easyTekConnection", BTCommunicationService.MY_UUID);
            }
            catch (Java.IO.IOException e)
            {
                SoldafenTracer.Instance.Log(LogLevel.Error, "listen() failed", e);
            }
            btServerSocket = tmp;
        }

        public override void Run()
        {
            Name = "AcceptThread";
            // The loop re-reads the service state after each accepted socket, so it ends once the
            // service reports STATE_CONNECTED.
            BluetoothSocket socket = null;
            // Listen to the server socket if we're not connected
            while (btServerSocket != null && btCommService.GetState() != BTCommunicationService.STATE_CONNECTED)
            {
                try
                {
                    // This is a blocking call and will only return on a successful connection or an exception
                    socket = btServerSocket.Accept();
                }
                catch (Java.IO.IOException e)
                {
                    SoldafenTracer.Instance.Log(LogLevel.Error, "accept() failed", e);
                    // Any accept failure ends the loop instead of retrying, including the one
                    // raised when Cancel closes the server socket.
                    break;
                }

                // If a connection was accepted
                if (socket != null)
                {
                    // The state is read and acted on while holding the service's monitor, so code
                    // that also locks the service cannot change the state between the check and
                    // the hand-off.
                    lock (btCommService)
                    {
                        switch (btCommService.GetState())
                        {
                            // An inbound socket is taken both while listening and while an
                            // outbound attempt is still in progress.
                            case (BTCommunicationService.STATE_LISTEN):
                            case (BTCommunicationService.STATE_CONNECTING):
                                // Situation normal. Start the connected thread.
                                btCommService.Connected(socket, socket.RemoteDevice);
                                break;
                            // In NONE or CONNECTED the new socket is not wanted and is closed; a
                            // close failure is only logged and the loop continues.
                            case (BTCommunicationService.STATE_NONE):
                            case (BTCommunicationService.STATE_CONNECTED):
                                // Either not ready or already connected. Terminate new socket.
                                try
                                {
                                    socket.Close();
                                }
                                catch (Java.IO.IOException e)
                                {
                                    SoldafenTracer.Instance.Log(LogLevel.Error, "Could not close unwanted socket", e);
                                }
                                break;
                        } 
                    }
                }
            }
            SoldafenTracer.Instance.Log(LogLevel.Info, "END mAcceptThread");
        }


        public void Cancel()
        {
            SoldafenTracer.Instance.Log(LogLevel.Info, "cancel " + this); 
            try
            {
                // Null-conditional, so Cancel does no harm when the constructor could not open the
                // socket.
                btServerSocket?.Close();
            }
            catch (Java.IO.IOException e)
            {
                SoldafenTracer.Instance.Log(LogLevel.Error, "close() of server failed", e);
            }
        }

    }

}
