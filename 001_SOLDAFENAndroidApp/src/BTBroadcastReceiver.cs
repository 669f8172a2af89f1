/*
 * Forwards every broadcast it receives, unchanged, to the observer given at construction, so all
 * handling lives in that observer.
 */
using Android.Content;
using Android.Bluetooth;

namespace SOLDAFEN.AndroidApp
{
    class BTBroadcastReceiver : BroadcastReceiver
    {
        private IBTBroadcastReceiverObserver receiverObserver;

        public BTBroadcastReceiver (IBTBroadcastReceiverObserver receiverObserver)
        {
            this.receiverObserver = receiverObserver;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            receiverObserver.OnReceive(context, intent);
        }
    }
}
