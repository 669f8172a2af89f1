// Stand-in for the phone's own side of runtime permissions and accounts (no Android SDK on this machine): Android's
// permission prompt, what the user allowed or denied there, and the accounts added in the phone's settings. Both stay with
// the phone across starts, in a small file beside the app's data (a new phone, another HOME, has none).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.App;
using Android.Content.PM;

namespace AndroidStandIn
{
    static class PhoneSettings
    {
        sealed class Saved
        {
            /// <summary>Permission name to the user's answer (true allowed, false denied); one never asked is not here.</summary>
            public Dictionary<string, bool> Permissions { get; set; } = new Dictionary<string, bool>();
            public List<string> Accounts { get; set; } = new List<string>();
        }

        static readonly object gate = new object();
        static Saved saved;
        static string path;

        /// <summary>An open prompt: the activity that asked, what it asked for and its request code.</summary>
        internal sealed record Request(Activity Activity, string[] Asked, int Code);

        /// <summary>The open prompt, or null.</summary>
        internal static volatile Request Prompt;

        static Saved Load()
        {
            if (saved != null) return saved;
            string personal = Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify);
            Directory.CreateDirectory(personal);
            path = Path.Combine(personal, "phone_settings.json");
            return saved = File.Exists(path) ? JsonSerializer.Deserialize<Saved>(File.ReadAllText(path)) : new Saved();
        }

        static void Save() => File.WriteAllText(path, JsonSerializer.Serialize(saved));

        internal static Permission Check(string permission)
        {
            lock (gate) return Load().Permissions.TryGetValue(permission, out var allowed) && allowed ? Permission.Granted : Permission.Denied;
        }

        /// <summary>As on Android: true once the user has denied the permission (and it is still not granted).</summary>
        internal static bool DeniedBefore(string permission)
        {
            lock (gate) return Load().Permissions.TryGetValue(permission, out var allowed) && !allowed;
        }

        static void Set(IEnumerable<string> permissions, bool allowed)
        {
            lock (gate) { foreach (var p in permissions) Load().Permissions[p] = allowed; Save(); }
        }

        /// <summary>The user switches on, in the app's page of the phone's settings, what was denied.</summary>
        internal static void AllowDenied()
        {
            lock (gate) Set(Load().Permissions.Where(kv => !kv.Value).Select(kv => kv.Key).ToArray(), true);
        }

        internal static string[] Accounts { get { lock (gate) return Load().Accounts.ToArray(); } }

        internal static void AddAccount(string name)
        {
            lock (gate) { Load().Accounts.Add(name); Save(); }
        }

        /// <summary>Activity.RequestPermissions: the prompt opens for what is not granted yet; the answer comes on the main thread.</summary>
        internal static void Ask(Activity activity, string[] permissions, int requestCode)
        {
            // As Android does: one request at a time; a second one while the prompt is open is answered at once, empty.
            if (Prompt != null) { Os.Main.Post(() => activity.OnRequestPermissionsResult(requestCode, new string[0], new Permission[0])); return; }
            if (permissions.All(p => Check(p) == Permission.Granted))
                Os.Main.Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, Array.ConvertAll(permissions, Check)));
            else
                Prompt = new Request(activity, permissions, requestCode);
        }

        /// <summary>The user's answer to the open prompt (on the main thread); the activity that asked gets the result.</summary>
        internal static void Answer(bool allow)
        {
            var (activity, asked, code) = Prompt ?? throw new PhoneException("no permission prompt is open");
            Prompt = null;
            Set(asked.Where(p => Check(p) != Permission.Granted).ToArray(), allow);
            activity.OnRequestPermissionsResult(code, asked, Array.ConvertAll(asked, Check));
        }
    }
}
