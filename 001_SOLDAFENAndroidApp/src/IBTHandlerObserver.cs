/*
 * Internal contract for objects that handle an Android OS Message passed to HandleMessage.
 */
using Android.OS;


namespace SOLDAFEN.AndroidApp
{
	interface IBTHandlerObserver
    {
        void HandleMessage(Message msg);
    }
}
