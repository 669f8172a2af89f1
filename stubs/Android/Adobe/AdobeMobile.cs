// Stand-in for the Adobe Mobile analytics SDK (Com.Adobe.Mobile): what the app tracks is logged to stderr and kept in Analytics.Sent;
// opted out, it is dropped. The privacy status is kept in the app's folder, as the SDK keeps it, so it holds after a new start.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Com.Adobe.Mobile
{
    public enum MobilePrivacyStatus { MobilePrivacyStatusOptIn, MobilePrivacyStatusOptOut, MobilePrivacyStatusUnknown }

    public static class Config
    {
        static string Kept => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "adobe_privacy_status.txt");
        static MobilePrivacyStatus? privacy;

        public static MobilePrivacyStatus PrivacyStatus
        {
            get => privacy ??= File.Exists(Kept) && Enum.TryParse(File.ReadAllText(Kept), out MobilePrivacyStatus kept) ? kept : MobilePrivacyStatus.MobilePrivacyStatusUnknown;
            set { privacy = value; Directory.CreateDirectory(Path.GetDirectoryName(Kept)); File.WriteAllText(Kept, value.ToString()); Console.Error.WriteLine("[Adobe] PrivacyStatus " + value); }
        }

        public static void SetContext(Android.Content.Context context) => Console.Error.WriteLine("[Adobe] SetContext");
        public static void CollectLifecycleData() => Analytics.Hit("lifecycle", "CollectLifecycleData");
        public static void PauseCollectingLifecycleData() => Console.Error.WriteLine("[Adobe] PauseCollectingLifecycleData");
    }

    public static class Analytics
    {
        /// <summary>What reached the analytics service: the tracked actions' names and "lifecycle" for lifecycle data.</summary>
        public static readonly List<string> Sent = new List<string>();

        public static void TrackAction(string action, IDictionary<string, Java.Lang.Object> contextData) =>
            Hit(action, "TrackAction " + action + " " + string.Join(", ", contextData.Select(p => p.Key + "=" + p.Value)));

        internal static void Hit(string name, string log)
        {
            if (Config.PrivacyStatus == MobilePrivacyStatus.MobilePrivacyStatusOptOut) { Console.Error.WriteLine("[Adobe] opted out, dropped: " + log); return; }
            lock (Sent) Sent.Add(name);
            Console.Error.WriteLine("[Adobe] " + log);
        }
    }
}
