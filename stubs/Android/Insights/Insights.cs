// Stand-in for Xamarin.Insights (the crash and usage reporting service): what the app hands it is logged to stderr.
using System;
using System.Threading.Tasks;

namespace Xamarin
{
    public static class Insights
    {
        /// <summary>Raised when a crash report of an earlier run waits to be sent; none is kept here.</summary>
        public static event EventHandler<bool> HasPendingCrashReport;

        public static void Initialize(string apiKey, Android.Content.Context context) => Console.Error.WriteLine("[Insights] Initialize " + apiKey);

        public static Task PurgePendingCrashReports()
        {
            Console.Error.WriteLine("[Insights] PurgePendingCrashReports");
            return Task.CompletedTask;
        }
    }
}
