using Android.Bluetooth;
using Android.OS;
using Common.Core;
using SOLDAFEN.Core;
using Java.IO;
using Java.Lang;
using System;

namespace SOLDAFEN.AndroidApp
{
    /// <summary>
    /// Communication thread for bluetooth connection.
    /// </summary>
    public class BTCommunicationThread : Thread
    {
        private BluetoothSocket mmSocket;
        private System.IO.Stream mmInStream;
        private System.IO.Stream mmOutStream;
        private BTCommunicationService btCommService;
        private Handler handler;

        /// <summary>
        /// Constructor: Constrycts a new btcommunicationthread.
        /// </summary>
        /// <param name="socket">Socket.</param>
        /// <param name="service">Service.</param>
        /// <param name="pHandler">P handler.</param>
        public BTCommunicationThread(BluetoothSocket socket, BTCommunicationService service, Handler pHandler)
        {
            // Get the BluetoothSocket input and output streams
            SoldafenTracer.Instance.Log(LogLevel.Info, "create ConnectedThread: ");
            mmSocket = socket;
            btCommService = service;
            // If reading the streams throws, both fields stay null and the failure is only logged.
            System.IO.Stream tmpIn = null;
            System.IO.Stream tmpOut = null;
            handler = pHandler;

            // Create temporary objects
            try
            {
                tmpIn = socket.InputStream;
                tmpOut = socket.OutputStream;
            }
            catch (IOException e)
            {
                SoldafenTracer.Instance.Log(LogLevel.Error, "temp sockets not created", e);
            }

            mmInStream = tmpIn;
            mmOutStream = tmpOut;
        }

        /// <summary>
        /// Run this instance.
        /// </summary>
        public override void Run()
        {
            SoldafenTracer.Instance.Log(LogLevel.Info, "BEGIN mConnectedThread");
            // One 1024-byte buffer is reused for every read. Arg1 of MESSAGE_READ carries how many
            // of its bytes are valid.
            byte[] buffer = new byte[1024];

            // Keep listening to the InputStream while connected
            try
            {
                // The loop ends only when a read throws. Any read failure, including one caused by
                // Cancel closing the socket, is reported as a lost connection.
                while (true)
                {
                    // Read from the InputStream
                    int bytes = mmInStream.Read(buffer, 0, buffer.Length);

                    // Send the obtained bytes to the UI activity
                    handler.ObtainMessage(Constants.MESSAGE_READ, bytes, -1, buffer).SendToTarget();

                    // Clear the byte buffer
                    for (int index = 0; index < 1024; index++)
                    {
                        buffer[index] = 0;
                    }
                }
            }
            catch (System.IO.IOException e)
            {
                // ConnectionLost puts the service back in STATE_LISTEN and sends a CONNECTION_LOST
                // toast.
                SoldafenTracer.Instance.Log(LogLevel.Error, "disconnected", e);
                // Notify the Tile, that the connection was lost
				btCommService.ConnectionLost();
            }
        }

        /// <summary>
        /// Write the specified buffer.
        /// </summary>
        /// <param name="buffer">Buffer.</param>
        public void Write(byte[] buffer)
        {
            try
            {
                // MESSAGE_WRITE is sent only after a successful write. Write errors are logged and
                // not passed to the caller.
                mmOutStream.Write(buffer, 0, buffer.Length);

                // Share the sent message back to the UI Tile
                handler.ObtainMessage(Constants.MESSAGE_WRITE, -1, -1, buffer).SendToTarget();
            }
            catch (System.IO.IOException e)
            {
                SoldafenTracer.Instance.Log(LogLevel.Error, "Exception during write", e);
            }
        }

        /// <summary>
        /// Cancel this instance.
        /// </summary>
        public void Cancel()
        {
            try
            {
                // Closing the socket is how this thread is stopped, because it aborts the blocked
                // read in Run.
                mmSocket.Close();
            }
            catch (IOException e)
            {
                SoldafenTracer.Instance.Log(LogLevel.Error, "close() of connect socket failed", e);
            }
        }
    }
}
