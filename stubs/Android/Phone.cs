// Stand-in for a person's fingers and the world around an Android phone: the control surface used by the launcher and the tests (no Android SDK on this machine).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace AndroidStandIn
{
    /// <summary>A mistake in a control call (unknown id, nothing to tap...), not an error of the app.</summary>
    public class PhoneException : Exception
    {
        public PhoneException(string message) : base(message) { }
    }

    public static class Phone
    {
        /// <summary>How long the main thread must stay without due work to count as idle.</summary>
        public static int IdleMillis { get; set; } = 150;

        public static Activity CurrentActivity => Os.Top;
        public static Application Application => Os.App;
        public static IReadOnlyList<Intent> OutsideIntents => Os.Outside.ToArray();
        public static IReadOnlyList<byte[]> PlayedAudio => Array.ConvertAll(Os.PlayedAudio.ToArray(), t => t.Pcm);
        public static IReadOnlyList<Exception> Errors => Os.Errors.ToArray();
        /// <summary>Told the name of each activity as it starts.</summary>
        public static Action<string> ActivityStarted { get; set; }

        /// <summary>Creates the Application (as Android does, through its (IntPtr, JniHandleOwnership) constructor) and the MainLauncher activity.</summary>
        public static void Start(Type applicationType)
        {
            Os.Boot(applicationType);
            Run(() =>
            {
                // Android creates one Application per process and passes a real JNI handle to this
                // constructor, but here each Start finishes every running activity, drops the open
                // dialogs and recorded outside intents, then builds a new Application with a zero
                // handle.
                lock (Os.Stack) foreach (var a in Os.Stack.ToArray()) Os.Finish(a);
                Os.Dialogs.Clear();
                Os.Outside.Clear();
                var app = (Application)Activator.CreateInstance(applicationType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                    new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
                Os.App = app;
                app.OnCreate();
                var main = applicationType.Assembly.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                    ?? throw new PhoneException("the app has no activity with MainLauncher = true");
                var intent = new Intent(app, main).SetAction("android.intent.action.MAIN").AddCategory("android.intent.category.LAUNCHER");
                intent.AddFlags(ActivityFlags.NewTask);
                app.StartActivity(intent);
            });
        }

        /// <summary>Runs the action on the main thread, then waits until the main thread is idle; rethrows what the action or the app threw meanwhile.</summary>
        public static void Run(Action action)
        {
            int errors = Os.Errors.ToArray().Length;
            Exception own = null;
            Os.Main.Post(() => { try { action(); } catch (PhoneException e) { own = e; } catch (Exception e) { own = e; Os.Errors.Add(e); } });
            WaitIdle();
            if (own is PhoneException) throw own;
            var news = Os.Errors.ToArray().Skip(errors).ToArray();
            if (news.Length > 0) throw new InvalidOperationException("the app threw on the main thread: " + news[0].Message, news[0]);
        }

        static T Get<T>(Func<T> f)
        {
            T result = default;
            Run(() => result = f());
            return result;
        }

        public static void WaitIdle()
        {
            var until = DateTime.UtcNow.AddSeconds(60);
            while (true)
            {
                while (!Os.Main.IsIdle(IdleMillis))
                {
                    if (DateTime.UtcNow > until) throw new TimeoutException("the app's main thread has not been idle for 60 s");
                    Thread.Sleep(10);
                }
                Thread.Sleep(IdleMillis);
                if (Os.Main.IsIdle(IdleMillis)) return;
            }
        }

        /// <summary>Lets the given real time pass (timers, delayed posts, the streamer's answers), then waits for idle.</summary>
        public static void Wait(double seconds)
        {
            Thread.Sleep(TimeSpan.FromSeconds(seconds));
            WaitIdle();
        }

        public static void Tap(string id) => Run(() =>
        {
            var top = Top();
            var v = Find(id, false);
            if (v == null)
            {
                var item = top.Menu?.Items.FirstOrDefault(i => i.Visible && i.TitleFormatted?.ToString() == id)
                    ?? throw new PhoneException($"no view '{id}' on the screen and no menu item titled '{id}'");
                // Android first offers a menu entry to the item's own click listener and only then
                // calls the activity's OnOptionsItemSelected, but this stub calls
                // OnOptionsItemSelected directly, so such a listener is not run.
                top.OnOptionsItemSelected(item);
                return;
            }
            Usable(v, id).Tap();
        });

        public static void Type(string id, string text) => Run(() =>
        {
            if (Usable(Find(id), id) is not TextView tv) throw new PhoneException($"'{id}' is not a text field");
            tv.RequestFocus();
            tv.Text = text;
        });

        public static void Seek(string id, int value) => Run(() =>
        {
            if (Usable(Find(id), id) is not SeekBar sb) throw new PhoneException($"'{id}' is not a seek bar");
            sb.Seek(value);
        });

        public static void Check(string id, bool on) => Run(() =>
        {
            if (Usable(Find(id), id) is not CompoundButton cb) throw new PhoneException($"'{id}' is not a switch or check box");
            if (cb.Checked != on) cb.Tap();
        });

        public static void TapRow(string listId, int position) => Run(() =>
        {
            if (Usable(Find(listId), listId) is not ListView lv) throw new PhoneException($"'{listId}' is not a list");
            if (lv.Adapter == null || position < 0 || position >= lv.Adapter.Count)
                throw new PhoneException($"list '{listId}' has {lv.Adapter?.Count ?? 0} rows; there is no row {position}");
            lv.PerformItemClick(lv.Row(position), position, lv.Adapter.GetItemId(position));
        });

        /// <summary>Moves the seek bar shown in row N of a list.</summary>
        public static void SeekInRow(string listId, int position, int value) => Run(() => InRow<SeekBar>(listId, position).Seek(value));

        /// <summary>Sets the switch or check box shown in row N of a list.</summary>
        public static void CheckInRow(string listId, int position, bool on) => Run(() =>
        {
            var cb = InRow<CompoundButton>(listId, position);
            if (cb.Checked != on) cb.Tap();
        });

        /// <summary>The first view of that type in row N of a list, as the list's adapter shows the row now.</summary>
        static T InRow<T>(string listId, int position) where T : View
        {
            if (Usable(Find(listId), listId) is not ListView lv) throw new PhoneException($"'{listId}' is not a list");
            if (lv.Adapter == null || position < 0 || position >= lv.Adapter.Count)
                throw new PhoneException($"list '{listId}' has {lv.Adapter?.Count ?? 0} rows; there is no row {position}");
            T Inside(View v) => v == null || v.Visibility != ViewStates.Visible ? null : v is T t ? t : v is ViewGroup g ? g.Snapshot().Select(Inside).FirstOrDefault(x => x != null) : null;
            return Inside(lv.Row(position)) ?? throw new PhoneException($"row {position} of '{listId}' shows no {typeof(T).Name}");
        }

        /// <summary>Taps a button of the open alert dialog: "positive", "negative" or the button's label.</summary>
        public static void TapDialogButton(string whichOrLabel) => Run(() =>
        {
            if (OpenDialogs().LastOrDefault() is not AlertDialog d) throw new PhoneException("no alert dialog is open");
            var b = d.Buttons.FirstOrDefault(x => string.Equals(x.Label, whichOrLabel, StringComparison.OrdinalIgnoreCase));
            if (b.Label == null)
            {
                // -1 and -2 are Android's codes for the positive and negative dialog buttons; a
                // neutral button (-3 in Android) can be pressed here only by its label.
                int which = whichOrLabel.ToLowerInvariant() switch { "positive" => -1, "negative" => -2, _ => 0 };
                b = d.Buttons.FirstOrDefault(x => x.Which == which);
            }
            if (b.Label == null) throw new PhoneException($"the dialog has no button '{whichOrLabel}' (buttons: {string.Join(", ", d.Buttons.Select(x => x.Label))})");
            d.Press(b.Which, b.Label, b.Handler);
        });

        public static void Back() => Run(() =>
        {
            var top = Top();
            if (top is OutsideActivity) { top.Finish(); return; }
            if (OpenDialogs().LastOrDefault() is Dialog d) { if (d.Cancelable) d.Cancel(); return; }
            top.OnKeyDown(Keycode.Back, new KeyEvent(0, Keycode.Back));
        });

        /// <summary>The action bar's home/up button.</summary>
        public static void Up() => Run(() =>
        {
            if (Top() is not Android.Support.V7.App.AppCompatActivity a || a.SupportActionBar.Hidden || !a.SupportActionBar.HomeAsUp)
                throw new PhoneException("the screen shows no up button");
            if (!a.OnOptionsItemSelected(new MenuItem(null, Android.Resource.Id.Home))) a.OnSupportNavigateUp();
        });

        /// <summary>The user's answer in another app's screen (Bluetooth request, settings...): ok or cancel/back.</summary>
        public static void AnswerOutside(bool ok) => Run(() =>
        {
            if (Top() is not OutsideActivity o) throw new PhoneException("no other app's screen is open");
            if (ok && o.Intent.Action == "android.bluetooth.adapter.action.REQUEST_ENABLE") Android.Bluetooth.BluetoothWorld.SetEnabled(true);
            if (ok && o.Intent.Action == Android.Provider.Settings.ActionApplicationDetailsSettings) PhoneSettings.AllowDenied();
            o.SetResult(ok ? Result.Ok : Result.Canceled);
            o.Finish();
        });

        public static void Bluetooth(bool on) => Run(() => Android.Bluetooth.BluetoothWorld.SetEnabled(on));

        public static void ScanText(string text) => ZXing.Mobile.MobileBarcodeScanner.NextScanText = text;

        /// <summary>What Android's open permission prompt asks for, or null when none is open.</summary>
        public static string[] PermissionPrompt => PhoneSettings.Prompt?.Asked;

        /// <summary>The user's answer to Android's permission prompt: allow or deny.</summary>
        public static void AnswerPermission(bool allow) => Run(() => PhoneSettings.Answer(allow));

        /// <summary>Adds an account (an e-mail address) in the phone's settings.</summary>
        public static void AddAccount(string name) => PhoneSettings.AddAccount(name);

        /// <summary>Plugs a headset into the phone ("wired" or "bluetooth") or takes it off ("none").</summary>
        public static void Headset(string kind) => Run(() =>
        {
            if (kind != "wired" && kind != "bluetooth" && kind != "none") throw new PhoneException("say wired, bluetooth or none");
            var audio = (Android.Media.AudioManager)Os.SystemService(Context.AudioService);
            audio.WiredHeadsetOn = kind == "wired";
            audio.BluetoothA2dpOn = kind == "bluetooth";
        });

        /// <summary>The phone's media volume, as with its volume keys (0..15).</summary>
        public static void MediaVolume(int level) => Run(() =>
            ((Android.Media.AudioManager)Os.SystemService(Context.AudioService)).SetStreamVolume(Android.Media.Stream.Music, level, 0));

        /// <summary>The phone's screen goes off and on again: the top activity is paused and stopped, then restarted and resumed
        /// (a NoHistory one stays, as Android keeps it while the phone sleeps).</summary>
        public static void ScreenOffAndOn() => Run(() =>
        {
            var top = Top();
            top.Call(Activity.Stage.Paused);
            top.Call(Activity.Stage.Stopped);
            Os.Show(top, true);
        });

        /// <summary>The view with that id name on the screen (open dialogs first), or null.</summary>
        public static View FindView(string id) => Get(() => Find(id, false));

        static Activity Top() => PhoneSettings.Prompt != null ? throw new PhoneException("Android's permission prompt is open (answer it: permission allow|deny)")
            : Os.Top ?? throw new PhoneException("the app shows no screen (no activity is running)");

        static Dialog[] OpenDialogs()
        {
            var top = Os.Top;
            return Os.Dialogs.ToArray().Where(d => d.Context == top || !(d.Context is Activity)).ToArray();
        }

        static View Find(string id, bool mustExist = true)
        {
            // "SLOT/ID": the view ID inside the view SLOT, for ids that each slot or row repeats.
            int slash = id.IndexOf('/');
            if (slash > 0)
            {
                var inner = Find(id.Substring(0, slash), mustExist)?.FindViewById(Os.Res.Id("Id", id.Substring(slash + 1)));
                if (inner == null && mustExist) throw new PhoneException($"no view '{id}' on the screen");
                return inner;
            }
            var top = Top();
            int n = Os.Res.Id("Id", id);
            if (n == 0) { if (mustExist) throw new PhoneException($"unknown id '{id}'"); return null; }
            foreach (var d in OpenDialogs().Reverse())
                if (d.FindViewById(n) is View dv) return dv;
            if (OpenDialogs().Length == 0 && top.FindViewById(n) is View v) return v;
            if (mustExist) throw new PhoneException($"no view '{id}' on the screen");
            return null;
        }

        static View Usable(View v, string id)
        {
            for (var p = v; p != null; p = p.Parent)
                if (p.Visibility != ViewStates.Visible) throw new PhoneException($"view '{id}' is not visible");
            if (!v.Enabled) throw new PhoneException($"view '{id}' is disabled");
            return v;
        }

        /// <summary>The screen as text: activity, action bar, views with id, type and state, list rows, dialogs, other apps' screens.</summary>
        public static string Screen() => Get(() =>
        {
            var sb = new StringBuilder();
            var top = Os.Top;
            if (top == null) return "(no screen: the app has no running activity)\n" + Errs();
            if (top is OutsideActivity)
                sb.Append("other app: ").Append(top.Intent).Append("   (answer with: outside ok|cancel, or back)\n");
            else
            {
                sb.Append("activity: ").Append(top.GetType().Name);
                if (top is Android.Support.V7.App.AppCompatActivity ac && !ac.SupportActionBar.Hidden && (ac.SupportActionBar.Title != null || ac.SupportActionBar.HomeAsUp))
                    sb.Append("   action bar: \"").Append(ac.SupportActionBar.Title).Append('"').Append(ac.SupportActionBar.HomeAsUp ? " [up]" : "");
                sb.Append('\n');
                var items = top.Menu?.Items.Where(i => i.Visible).Select(i => i.TitleFormatted?.ToString()).ToArray();
                if (items?.Length > 0) sb.Append("menu: ").Append(string.Join(" | ", items)).Append('\n');
                if (top.Content != null) Describe(top.Content, sb, 1);
            }
            foreach (var d in OpenDialogs())
            {
                sb.Append("dialog").Append(d.TitleText != null ? ": \"" + d.TitleText + "\"" : "").Append('\n');
                if (d is AlertDialog ad)
                {
                    if (ad.Message != null) sb.Append("  message: \"").Append(ad.Message).Append("\"\n");
                    sb.Append("  buttons: ").Append(string.Join(" ", ad.Buttons.OrderBy(b => b.Which).Select(b => "[" + b.Label + "]"))).Append('\n');
                }
                if (d.Content != null) Describe(d.Content, sb, 1);
            }
            if (PhoneSettings.Prompt is { } prompt)
                sb.Append("permission prompt: allow the app ").Append(string.Join(", ", prompt.Asked)).Append("?   [deny] [allow]   (answer with: permission allow|deny)\n");
            lock (Os.Stack) sb.Append("back stack: ").Append(string.Join(" > ", Os.Stack.Select(a => a is OutsideActivity ? "(other app)" : a.GetType().Name))).Append('\n');
            var outside = Os.Outside.ToArray();
            if (outside.Length > 0) sb.Append("other apps started: ").Append(string.Join("; ", outside.Select(i => i.ToString()))).Append('\n');
            var tones = Os.PlayedAudio.ToArray();
            for (; shownTones < tones.Length; shownTones++)
                sb.Append("speaker played a tone: ").Append(tones[shownTones].Rate).Append(" Hz, ").Append(tones[shownTones].Pcm.Length / 2).Append(" samples (")
                  .Append((tones[shownTones].Pcm.Length / 2 * 1000 / tones[shownTones].Rate).ToString()).Append(" ms)\n");
            return sb.Append(Errs()).ToString();
        });

        static int shownTones;

        static string Errs()
        {
            var e = Os.Errors.ToArray();
            return e.Length == 0 ? "" : $"app errors so far: {e.Length}, last: {e[^1].GetType().Name}: {e[^1].Message}\n";
        }

        static void Describe(View v, StringBuilder sb, int depth)
        {
            string id = v.Id != 0 ? Os.Res.Name("Id", v.Id) : null;
            string state = v.State();
            bool shown = v.Visibility == ViewStates.Visible;
            bool line = id != null || (shown && state != "") || v is ListView;
            if (!shown && id == null) return;
            if (line)
            {
                sb.Append(new string(' ', depth * 2)).Append(id ?? "-").Append(' ').Append(v.GetType().Name);
                if (state != "") sb.Append(' ').Append(state);
                if (!shown) sb.Append(v.Visibility == ViewStates.Gone ? " [gone]" : " [invisible]");
                if (!v.Enabled) sb.Append(" [disabled]");
                sb.Append('\n');
                depth++;
            }
            if (!shown) return;
            if (v is ListView lv && lv.Adapter != null)
                for (int i = 0; i < lv.Adapter.Count; i++)
                {
                    var parts = new List<string>();
                    Inline(lv.Row(i), parts);
                    sb.Append(new string(' ', depth * 2)).Append("row ").Append(i).Append(": ").Append(string.Join(" ", parts)).Append('\n');
                }
            if (v is ViewGroup g)
                foreach (var c in g.Snapshot()) Describe(c, sb, depth);
        }

        static void Inline(View v, List<string> parts)
        {
            if (v == null || v.Visibility != ViewStates.Visible) return;
            string s = v.State();
            if (s != "") parts.Add(s);
            if (v is ViewGroup g) foreach (var c in g.Snapshot()) Inline(c, parts);
        }
    }
}
