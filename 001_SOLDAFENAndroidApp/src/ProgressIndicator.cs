using Android.App;
using Android.Content;
using Android.OS;

namespace SOLDAFEN.AndroidApp
{
    /// <summary>
    /// Holds a single dialog in a static field. Calling Show again first dismisses the earlier
    /// dialog, so only the most recent one is on screen.
    /// </summary>
    public static class ProgressIndicator
    {
        private static Dialog progressDialog;  

        public static void Show(Context context)
        {
            Dismiss();
            progressDialog = new Dialog(context, global::Android.Resource.Style.ThemeTranslucentNoTitleBar);
            progressDialog.SetContentView(Resource.Layout.progress_indicator);
            progressDialog.SetCancelable(true);
            progressDialog.Show();

        }

        /// <summary>
        /// delayMillis is the delay in milliseconds before Dismiss runs. The Handler binds to the
        /// calling thread's looper, so call this from the UI thread.
        /// </summary>
        public static void Show(Context context, long delayMillis)
        {
            Dismiss();
            progressDialog = new Dialog(context, global::Android.Resource.Style.ThemeTranslucentNoTitleBar);
            progressDialog.SetContentView(Resource.Layout.progress_indicator);
            progressDialog.SetCancelable(true);
            progressDialog.Show();

            var handler = new Handler();
            handler.PostDelayed(Dismiss, delayMillis);
        }        

        /// <summary>
        /// The field is only cleared when the dialog is still showing. A dialog that the user
        /// already cancelled stays referenced until the next Show.
        /// </summary>
        public static void Dismiss()
        {
            if (null != progressDialog)
            {
                if (progressDialog.IsShowing)
                {
                    progressDialog.Dismiss();
                    progressDialog = null;
                }
            }
        }
    }
}
