/*
 * Passes every message this handler receives straight to the observer given in the constructor, so
 * the handling logic lives in that observer.
 */
using Android.Bluetooth;
using Android.OS;
using SOLDAFEN.Core;

namespace SOLDAFEN.AndroidApp
{
	//Provides handler to handle messages from bluetooth
	class BTHandler: Handler
    {
		private IBTHandlerObserver handlerObserver;
		public BTHandler(IBTHandlerObserver handlerObserver)
		{
			this.handlerObserver = handlerObserver;
		}

        public override void HandleMessage(Message msg)
        {
			handlerObserver.HandleMessage (msg);
		}
	}

}
