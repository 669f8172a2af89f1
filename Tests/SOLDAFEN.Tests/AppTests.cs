using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Android.Bluetooth;
using Android.Widget;
using AndroidStandIn;
using SOLDAFEN.Core;
using Xunit;

namespace SOLDAFEN.Tests
{
    /// <summary>The app's jobs, driven through the phone's control surface as the launcher does. Each start runs in a fresh
    /// "process" (its own load context, so the app's and the stand-ins' statics start anew, as on Android) in the test's home folder.</summary>
    public partial class AppTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder. The folder
        /// is shared by every Start within that test, which is how a second start finds what the
        /// first one stored. Dispose deletes it recursively.
        /// </summary>
        readonly string home = Directory.CreateTempSubdirectory("soldafen-phone-").FullName;

        public void Dispose() => Directory.Delete(home, true);

        // ---- the world of one start (these statics live in the start's own load context) ----
        static StreamerStandIn.Streamer Streamer;
        /// <summary>
        /// Phone.ActivityStarted feeds this queue the name of each activity as it starts. Each
        /// start has its own copy of the queue, so exact-order assertions only see that start's
        /// activities.
        /// </summary>
        static readonly ConcurrentQueue<string> Started = new ConcurrentQueue<string>();

        /// <summary>
        /// Any assembly found as a dll in the base directory is loaded again into this context.
        /// xunit assemblies and files that are not there return null and fall back to the default
        /// context, so Assert and its exceptions stay the same types the runner catches.
        /// </summary>
        sealed class PhoneProcess : AssemblyLoadContext
        {
            protected override Assembly Load(AssemblyName name)
            {
                string path = Path.Combine(AppContext.BaseDirectory, name.Name + ".dll");
                return name.Name.StartsWith("xunit") || !File.Exists(path) ? null : LoadFromAssemblyPath(path);
            }
        }

        /// <summary>Starts the app in a fresh process with this home and runs the steps there (a lambda without captures, or a static method);
        /// <paramref name="before"/> (the same kind) sets up that process's world before the app starts.</summary>
        static void Start(string home, Action steps, bool bonded = false, string lowestSupported = "0.0.0.0", string lowestUnwarned = "0.0.0.0", Action before = null)
        {
            // Loading this file again gives a second AppTests type whose statics are separate from
            // the runner's copy.
            var asm = new PhoneProcess().LoadFromAssemblyPath(typeof(AppTests).Assembly.Location);
            var inside = asm.GetType(typeof(AppTests).FullName).GetMethod(nameof(InProcess), BindingFlags.NonPublic | BindingFlags.Static);
            // Environment variables belong to the whole OS process, not to a load context. HOME
            // set inside is put back in finally so later starts and tests see the old value.
            string oldHome = Environment.GetEnvironmentVariable("HOME");
            // The copy comes from the same file, so a delegate's metadata token names the same
            // method in it. Resolving the token gives that method in the new context. A null
            // action stays null.
            MethodBase Inside(Action a) => a == null ? null : asm.ManifestModule.ResolveMethod(a.Method.MetadataToken);
            // Reflection wraps failures in TargetInvocationException; rethrowing the inner
            // exception with ExceptionDispatchInfo reports the original assertion and its stack.
            try { inside.Invoke(null, new object[] { home, Inside(steps), bonded, lowestSupported, lowestUnwarned, Inside(before) }); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            finally { Environment.SetEnvironmentVariable("HOME", oldHome); }
        }

        /// <summary>
        /// A static method needs no target. A lambda without captures is an instance method, and
        /// its target is the single instance held in the static field "&lt;&gt;9" of its declaring
        /// type. A lambda that captures something has no such field, so this lookup fails for it.
        /// </summary>
        static void Invoke(MethodBase m) => m.Invoke(m.IsStatic ? null : m.DeclaringType.GetField("<>9").GetValue(null), null);

        static void InProcess(string home, MethodBase steps, bool bonded, string lowestSupported, string lowestUnwarned, MethodBase before)
        {
            // Directory.Delete with true removes the folder recursively and throws if it does not
            // exist.
            Directory.Delete(CoreTestEnv.Folder, true);
            Environment.SetEnvironmentVariable("HOME", home);
            var versions = new VersionService.VersionServer(lowestSupported, lowestUnwarned);
            VersionCheckManager.ServerURL = versions.Start();
            Streamer = new StreamerStandIn.Streamer((int)EnumBrandCode.Softaid);
            // Attach registers the streamer's address and name with its receive callback, and its
            // result is subscribed to Send, so each side's writes reach the other.
            Streamer.Send += BluetoothWorld.Attach(Streamer.Address, Streamer.Name, Streamer.Receive);
            Streamer.Dropped += () => BluetoothWorld.Drop(Streamer.Address);
            // A pre-bond lets a later start find the streamer already paired without going through
            // the settings screen.
            if (bonded) BluetoothWorld.Bond(Streamer.Address);
            Phone.ActivityStarted = Started.Enqueue;
            try
            {
                // before runs ahead of Phone.Start so it can shape the world the app sees on
                // launch.
                if (before != null) Invoke(before);
                Phone.Start(typeof(SOLDAFEN.AndroidApp.SOLDAFENApp));
                // SPLASH_SCREEN_TIME is in milliseconds and Phone.Wait takes seconds; for example
                // 3000 becomes 3.0.
                Phone.Wait(SOLDAFEN.AndroidApp.SOLDAFENConstants.SPLASH_SCREEN_TIME / 1000.0);
                Invoke(steps);
            }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            finally
            {
                // This runs in finally so a failed step still stops the Bluetooth service and the
                // version server before the next start in the same test.
                Phone.Run(() => SOLDAFEN.AndroidApp.BTCommunicationManager.Instance.StopBluetoothService());
                versions.Stop();
            }
        }

        static void Until(Func<bool> done, string what)
        {
            // Polls every 0.2 s and checks the deadline only while done() is false. After 20 s it
            // fails with the phone's screen dump to show where the flow stopped.
            for (var end = DateTime.UtcNow.AddSeconds(20); !done(); Phone.Wait(0.2))
                if (DateTime.UtcNow > end) Assert.Fail($"waited 20 s for {what}; the phone shows:\n{Phone.Screen()}");
        }

        static void WaitFor(string activity) => Until(() => Phone.CurrentActivity?.GetType().Name == activity, activity);

        static void WaitForDialog(string title) => Until(() => Phone.Screen().Contains($"dialog: \"{title}\""), "the dialog " + title);

        /// <summary>
        /// These are the app's own string resources, read once per load context. Text uses Single,
        /// so a missing or duplicated name throws.
        /// </summary>
        static readonly XElement[] Strings = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "values", "strings.xml")).Root.Elements("string").ToArray();

        static string Text(string name) => Strings.Single(s => (string)s.Attribute("name") == name).Value;

        // ---- shared steps ----
        static void AgreeToTerms()
        {
            WaitFor("AppInfoActivity");
            // A new phone has granted nothing: the first screen asks for storage, and the user allows it.
            Until(() => Phone.PermissionPrompt != null, "Android's storage permission prompt");
            Phone.AnswerPermission(true);
            Phone.Tap("btnAgree");
        }

        /// <summary>
        /// AgreeToTerms only taps agree; this also waits until the setup screen shows that the
        /// terms were accepted.
        /// </summary>
        static void AcceptTerms()
        {
            AgreeToTerms();
            WaitFor("SetupScreen01Activity");
        }

        static void PairOnFirstStart()
        {
            AcceptTerms();
            Phone.Tap("button_setupScreen1StartSetup");
            Phone.Tap("button_setupScreen2Continue");
            Phone.Tap("buttonSearchSR");
            // Search must leave the app exactly once, for Android's Bluetooth settings;
            // Assert.Single fails on zero or several outside intents.
            Assert.Equal("android.settings.BLUETOOTH_SETTINGS", Assert.Single(Phone.OutsideIntents).Action);
            // Bonding while settings are open stands for the user pairing there, before the app is
            // resumed by AnswerOutside.
            BluetoothWorld.Bond(Streamer.Address);
            Phone.AnswerOutside(true);
        }

        /// <summary>A first start that pairs the streamer and waits for the connected home screen.</summary>
        static void ConnectedHome()
        {
            PairOnFirstStart();
            WaitFor("HomeScreenActivity");
        }

        /// <summary>The connected home screen once its first read is done (the progress dialog gone).</summary>
        static void ReadyHome()
        {
            ConnectedHome();
            // The volume bar is found only once the progress dialog has closed, so its presence
            // marks the end of the first read.
            Until(() => Phone.FindView("seekBarVolume") != null, "the home screen without the progress dialog");
        }

        /// <summary>Opens the More screen from the home screen, once the home screen's dialog has closed.</summary>
        static void OpenMore()
        {
            Until(() => Phone.FindView("imgMoreMenu") != null, "the home screen without a dialog");
            Phone.Tap("imgMoreMenu");
            WaitFor("MoreScreenActivity");
        }

        /// <summary>Taps the More screen's row that shows this text (opening the screen from home first).</summary>
        static void MoreRow(string text)
        {
            if (Phone.CurrentActivity?.GetType().Name != "MoreScreenActivity") OpenMore();
            Phone.TapRow("more_screen_list_view", MoreRowIndex(text));
        }

        static int MoreRowIndex(string text)
        {
            // The screen dump lists rows as row N: "text". The text is escaped so characters such
            // as dots or brackets match literally. For example, row 3: "Help" gives 3.
            var m = Regex.Match(Phone.Screen(), @"row (\d+): """ + Regex.Escape(text) + '"');
            Assert.True(m.Success, $"the More screen shows no row '{text}':\n{Phone.Screen()}");
            return int.Parse(m.Groups[1].Value);
        }

        // ---- the jobs ----
        [Fact]
        public void FirstStartShowsTermsThenChecksBluetooth() => Start(home, static () =>
        {
            WaitFor("AppInfoActivity");
            string screen = Phone.Screen();
            // Every non-empty StringAppBrandAppInfoText string must appear quoted on the terms
            // screen; empty ones are skipped because an empty quoted pair would prove nothing.
            foreach (var s in Strings.Where(s => ((string)s.Attribute("name")).StartsWith("StringAppBrandAppInfoText") && s.Value != ""))
                Assert.Contains('"' + s.Value + '"', screen);
            AcceptTerms();
            Assert.Contains("BluetoothCheckActivity", Started);
        });

        [Fact]
        public void SecondStartSkipsTerms()
        {
            // The first start only accepts the terms. The second start in the same home must reach
            // setup without ever starting AppInfoActivity.
            Start(home, AcceptTerms);
            Start(home, static () =>
            {
                WaitFor("SetupScreen01Activity");
                Assert.DoesNotContain("AppInfoActivity", Started);
            });
        }

        [Fact]
        public void VersionBelowLowestSupportedLocksTheNextStart()
        {
            // The first start only needs the version server's lock stored; the lock takes effect
            // on the next start, which must open LockActivity.
            Start(home, static () => Until(() => AppConfigurationManager.IsLock, "the stored lock"), lowestSupported: "2.0.0.0");
            Start(home, static () => WaitFor("LockActivity"), lowestSupported: "2.0.0.0");
        }

        [Fact]
        public void VersionBelowLowestUnwarnedWarnsOnTheNextStartAndGoesOn()
        {
            Start(home, static () => Until(() => AppConfigurationManager.IsAlert, "the stored warning"), lowestUnwarned: "2.0.0.0");
            Start(home, static () =>
            {
                WaitForDialog("Update available");
                Phone.TapDialogButton("positive");
                WaitFor("AppInfoActivity");
            }, lowestUnwarned: "2.0.0.0");
        }

        [Fact]
        public void PairingANewStreamerReachesHomeWithItsProgramAndVolume() => Start(home, static () =>
        {
            // Both ears are set to program 1 and volume 5 before pairing, so the home screen's
            // first read has known values to show.
            foreach (var hi in new[] { Streamer.Left, Streamer.Right }) { hi.Program = 1; hi.Volume = 5; }
            PairOnFirstStart();
            WaitFor("HomeScreenActivity");
            Assert.Contains("ConnectToSRActivity", Started);
            // The bar runs against the volume: its progress is Max minus the volume. For example,
            // with Max 15, volume 5 shows as 10.
            Until(() => Phone.FindView("txtUniversal") is TextView t && t.Text == Text("program_name_noisy_environment")
                && Phone.FindView("seekBarVolume") is SeekBar v && v.Progress == v.Max - 5, "the streamer's program and volume");
        });

        [Fact]
        public void LaterStartReconnectsStraightToHome()
        {
            Start(home, ConnectedHome);
            Start(home, static () =>
            {
                WaitFor("HomeScreenActivity");
                // With a bond already in place, the start goes through these activities in exactly
                // this order, with no terms or setup screens.
                Assert.Equal(new[] { "Splash", "BluetoothCheckActivity", "ConnectionManagerActivity", "ConnectToSRActivity", "HomeScreenActivity" }, Started);
            }, bonded: true);
        }

        [Fact]
        public void UnpluggedLanyardPromptsAndRetryReachesHome() => Start(home, static () =>
        {
            // The lanyard is unplugged before pairing so the connect step shows the unplugged
            // dialog. Plugging it back in before tapping retry lets the retry reach home.
            Streamer.SetLanyard(false);
            PairOnFirstStart();
            WaitForDialog(Text("str_LYRD_Unplugged_Tittle"));
            Streamer.SetLanyard(true);
            Phone.TapDialogButton("positive");
            WaitFor("HomeScreenActivity");
        });
    }
}
