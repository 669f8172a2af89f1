/*
 * Exposes the app version to web page scripts: GetAppVersion carries JavascriptInterface and
 * Export, so JavaScript can call it once the object is added to a WebView.
 */
using System;
using Android.Content;
using Android.Webkit;
using Java.Interop;

namespace SOLDAFEN.AndroidApp
{
    public class JsVersionInterface : Java.Lang.Object
    {
        private Context _context;

        public JsVersionInterface(Context context)
        {
            _context = context;
        }

        [JavascriptInterface]
        [Export]
        public string GetAppVersion()
        {
            return ApplicationUtils.GetAppVersion();
        }
    }
}
