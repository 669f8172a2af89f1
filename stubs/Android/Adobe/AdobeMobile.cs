// Stand-in for the Adobe Mobile analytics SDK (Com.Adobe.Mobile): what the app tracks is logged to stderr.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Adobe.Mobile
{
    public enum MobilePrivacyStatus { MobilePrivacyStatusOptIn, MobilePrivacyStatusOptOut, MobilePrivacyStatusUnknown }

    public static class Config
    {
        static MobilePrivacyStatus privacy = MobilePrivacyStatus.MobilePrivacyStatusUnknown;

        public static MobilePrivacyStatus PrivacyStatus
        {
            get => privacy;
            set { privacy = value; Console.Error.WriteLine("[Adobe] PrivacyStatus " + value); }
        }

        public static void SetContext(Android.Content.Context context) => Console.Error.WriteLine("[Adobe] SetContext");
        public static void CollectLifecycleData() => Console.Error.WriteLine("[Adobe] CollectLifecycleData");
        public static void PauseCollectingLifecycleData() => Console.Error.WriteLine("[Adobe] PauseCollectingLifecycleData");
    }

    public static class Analytics
    {
        public static void TrackAction(string action, IDictionary<string, Java.Lang.Object> contextData) =>
            Console.Error.WriteLine("[Adobe] TrackAction " + action + " " + string.Join(", ", contextData.Select(p => p.Key + "=" + p.Value)));
    }
}
