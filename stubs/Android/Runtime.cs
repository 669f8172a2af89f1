// Stand-in for Android's system side (activity manager, broadcasts, resources, layout inflation) that runs the app (no Android SDK on this machine).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace AndroidStandIn
{
    /// <summary>An activity of another app (settings, mail, store...): not run, only shown until the user answers.</summary>
    sealed class OutsideActivity : Activity { }

    static class Os
    {
        internal static Application App;
        internal static readonly Looper Main = Looper.StartMain(e => { Errors.Add(e); Console.Error.WriteLine("The app threw on the main thread: " + e); });
        internal static ResourceTable Res;
        internal static Android.Content.Res.Resources Resources;
        internal static readonly Android.Content.Res.AssetManager Assets = new Android.Content.Res.AssetManager();
        internal static Android.Content.PM.PackageManager PackageManager;
        internal static ISharedPreferences Preferences;
        internal static readonly Receivers Receivers = new Receivers();
        internal static readonly List<Activity> Stack = new List<Activity>();
        internal static readonly SyncList<Dialog> Dialogs = new SyncList<Dialog>();
        internal static readonly SyncList<Intent> Outside = new SyncList<Intent>();
        internal static readonly SyncList<(int Rate, byte[] Pcm)> PlayedAudio = new SyncList<(int, byte[])>();
        internal static readonly SyncList<Exception> Errors = new SyncList<Exception>();
        static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>
        {
            [Context.AudioService] = new Android.Media.AudioManager(),
            [Context.InputMethodService] = new Android.Views.InputMethods.InputMethodManager(),
            [Context.ConnectivityService] = new Android.Net.ConnectivityManager(),
            [Context.ActivityService] = new ActivityManager(),
        };

        internal static Activity Top { get { lock (Stack) return Stack.Count == 0 ? null : Stack[^1]; } }
        internal static bool InForeground => Top is Activity a && !(a is OutsideActivity);
        internal static Java.Lang.Object SystemService(string name) => services.TryGetValue(name, out var s) ? s : null;

        internal static void Boot(Type applicationType)
        {
            string dir = AppContext.BaseDirectory;
            Res = new ResourceTable(applicationType.Assembly, Path.Combine(dir, "Resources"));
            Resources = new Android.Content.Res.Resources();
            PackageManager = new Android.Content.PM.PackageManager(Path.Combine(dir, "Properties", "AndroidManifest.xml"));
            // The app's private files folder always exists on a phone; here it is the user's Personal folder.
            string personal = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.DoNotVerify);
            Directory.CreateDirectory(personal);
            // Default preferences are kept as a JSON file in the Personal folder, while Android
            // keeps them as XML under the app's own data directory.
            Preferences = new FilePreferences(Path.Combine(personal, PackageManager.Manifest.PackageName + "_preferences.json"));
        }

        internal static void RunOnMain(Action action)
        {
            if (Main.IsCurrent) action(); else Main.Post(action);
        }

        internal static T Cast<T>(View v, int id) where T : View
        {
            if (v == null || v is T) return (T)v;
            throw new InvalidCastException($"view '{Res.Name("Id", id)}' is a {v.GetType().Name} in the layout, but the code wants a {typeof(T).Name}");
        }

        /// <summary>
        /// A real process kill runs no lifecycle callbacks, but here each activity is finished
        /// normally and results still reach waiting callers.
        /// </summary>
        internal static void KillProcess() => Main.Post(() => { lock (Stack) foreach (var a in Stack.ToArray()) { a.IsFinishing = true; Finish(a); } });

        // ---- activity manager: every step runs on the main thread, in Android's order ----

        internal static void Launch(Context from, Intent intent, int requestCode) => Main.Post(() => DoLaunch(from as Activity, intent, requestCode));

        internal static void Finish(Activity a)
        {
            a.IsFinishing = true;
            Main.Post(() => DoFinish(a));
        }

        static void DoLaunch(Activity caller, Intent intent, int requestCode)
        {
            Activity next;
            var cleared = new List<Activity>();
            if (intent.Component == null)
            {
                // Android resolves an implicit intent through intent filters, possibly to one of
                // the app's own activities; this stub never does that, only records it and pushes
                // a placeholder that stays on top until it is finished.
                Outside.Add(intent);
                next = new OutsideActivity();
            }
            else
            {
                if ((intent.Flags & ActivityFlags.ClearTop) != 0)
                    lock (Stack)
                    {
                        int i = Stack.FindIndex(x => x.GetType() == intent.Component);
                        if (i >= 0) { cleared.AddRange(Stack.Skip(i)); Stack.RemoveRange(i, Stack.Count - i); }
                    }
                next = (Activity)Activator.CreateInstance(intent.Component);
                next.NoHistory = (intent.Flags & ActivityFlags.NoHistory) != 0 || intent.Component.GetCustomAttribute<ActivityAttribute>()?.NoHistory == true;
            }
            next.Intent = intent;
            if (requestCode >= 0) { next.Caller = caller; next.RequestCode = requestCode; }
            foreach (var a in cleared.Concat(Below(null)))
                if (a.State == Activity.Stage.Resumed) a.Call(Activity.Stage.Paused);
            lock (Stack) Stack.Add(next);
            Phone.ActivityStarted?.Invoke(next is OutsideActivity ? "(other app) " + intent.Action : next.GetType().Name);
            next.Call(Activity.Stage.Created);
            if (!next.IsFinishing) Show(next, false);
            foreach (var c in cleared) { c.IsFinishing = true; TearDown(c); }
            if (next.IsFinishing) return;
            foreach (var a in Below(next))
            {
                if (a.IsFinishing || a.State != Activity.Stage.Paused && a.State != Activity.Stage.Started) continue;
                if (a.NoHistory) { a.IsFinishing = true; lock (Stack) Stack.Remove(a); TearDown(a); }
                else a.Call(Activity.Stage.Stopped);
            }
        }

        static Activity[] Below(Activity top) { lock (Stack) return Stack.Where(a => a != top).ToArray(); }

        internal static void Show(Activity a, bool restart)
        {
            if (a.State != Activity.Stage.Paused)
            {
                if (restart) a.Restart();
                a.Call(Activity.Stage.Started);
            }
            foreach (var r in a.PendingResults.ToArray()) { a.PendingResults.Remove(r); a.DeliverResult(r.Code, r.Result, r.Data); }
            a.Call(Activity.Stage.Resumed);
            if (a.Menu == null) { a.Menu = new Menu(); a.OnCreateOptionsMenu(a.Menu); }
        }

        static void DoFinish(Activity a)
        {
            lock (Stack) if (!Stack.Remove(a)) return;
            if (a.State == Activity.Stage.Resumed) a.Call(Activity.Stage.Paused);
            if (a.Caller != null) a.Caller.PendingResults.Add((a.RequestCode, a.ResultCode, a.ResultData));
            var top = Top;
            if (top != null && !top.IsFinishing && top.State != Activity.Stage.Resumed) Show(top, top.State == Activity.Stage.Stopped);
            TearDown(a);
        }

        static void TearDown(Activity a)
        {
            if (a.State == Activity.Stage.Resumed) a.Call(Activity.Stage.Paused);
            if (a.State == Activity.Stage.Started || a.State == Activity.Stage.Paused) a.Call(Activity.Stage.Stopped);
            if (a.State != Activity.Stage.Destroyed) a.Call(Activity.Stage.Destroyed);
            foreach (var d in Dialogs.ToArray()) if (d.Context == a) d.Dismiss();
        }
    }

    sealed class SyncList<T>
    {
        readonly List<T> list = new List<T>();
        public void Add(T item) { lock (list) list.Add(item); }
        public void Remove(T item) { lock (list) list.Remove(item); }
        public T[] ToArray() { lock (list) return list.ToArray(); }
        public void Clear() { lock (list) list.Clear(); }
    }

    /// <summary>Receivers registered at runtime; a broadcast reaches those whose filter has its action, on the main thread.</summary>
    sealed class Receivers
    {
        readonly List<(BroadcastReceiver Receiver, string Action, Context Context)> list = new List<(BroadcastReceiver, string, Context)>();
        public void Register(BroadcastReceiver r, IntentFilter f, Context c) { lock (list) list.Add((r, f.Action, c)); }
        /// <summary>As on Android, only the registration made on this context is removed.</summary>
        public void Unregister(BroadcastReceiver r, Context c)
        {
            lock (list)
                if (list.RemoveAll(x => x.Receiver == r && x.Context == c) == 0)
                    throw new Java.Lang.IllegalArgumentException("Receiver not registered: " + r);
        }
        public void Send(Context context, Intent intent) => Os.Main.Post(() =>
        {
            (BroadcastReceiver Receiver, string Action, Context Context)[] targets;
            // Grouping by receiver delivers a broadcast once, with the first registration's
            // context, even if the receiver was registered on several contexts; Android delivers
            // once per registration.
            lock (list) targets = list.Where(x => x.Action == intent.Action).GroupBy(x => x.Receiver).Select(g => g.First()).ToArray();
            foreach (var t in targets) t.Receiver.OnReceive(t.Context, intent);
        });
    }

    /// <summary>The app's resources: ids from its generated Resource class, values and layouts from its Resources folder.</summary>
    sealed class ResourceTable
    {
        const string A = "{http://schemas.android.com/apk/res/android}";
        readonly Dictionary<string, Dictionary<string, int>> ids = new Dictionary<string, Dictionary<string, int>>();
        readonly Dictionary<string, Dictionary<int, string>> names = new Dictionary<string, Dictionary<int, string>>();
        readonly Dictionary<string, Dictionary<string, string>> values = new Dictionary<string, Dictionary<string, string>>();
        readonly Dictionary<string, Dictionary<string, string[]>> arrays = new Dictionary<string, Dictionary<string, string[]>>();
        readonly Dictionary<string, Type> viewTypes;
        readonly Assembly appAssembly;
        readonly string dir;

        public ResourceTable(Assembly app, string resourcesDir)
        {
            appAssembly = app;
            dir = resourcesDir;
            var resource = app.GetTypes().FirstOrDefault(t => t.Name == "Resource" && t.IsPublic && t.GetNestedType("Id") != null)
                ?? throw new InvalidOperationException("the app has no generated Resource class with a nested Id class");
            foreach (var kind in resource.GetNestedTypes())
            {
                var byName = ids[kind.Name] = new Dictionary<string, int>();
                var byId = names[kind.Name] = new Dictionary<int, string>();
                foreach (var f in kind.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                {
                    int v = (int)f.GetValue(null);
                    byName[f.Name] = v;
                    byId.TryAdd(v, f.Name);
                }
            }
            foreach (var d in Directory.Exists(dir) ? Directory.GetDirectories(dir, "values*") : new string[0])
            {
                string q = Path.GetFileName(d);
                var vals = values[q] = new Dictionary<string, string>();
                var arrs = arrays[q] = new Dictionary<string, string[]>();
                foreach (var file in Directory.GetFiles(d, "*.xml"))
                    foreach (var e in XDocument.Load(file).Root.Elements())
                    {
                        string name = (string)e.Attribute("name");
                        if (e.Name.LocalName.EndsWith("array")) arrs[name] = e.Elements("item").Select(i => Unescape(i.Value)).ToArray();
                        else vals[e.Name.LocalName + "/" + name] = Unescape(e.Value);
                    }
            }
            viewTypes = typeof(View).Assembly.GetTypes().Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && t.IsPublic)
                .ToDictionary(t => t.Name, t => t);
        }

        static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[^1] == '"') s = s.Substring(1, s.Length - 2);
            return s.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\@", "@");
        }

        public string Name(string kind, int id) => names.TryGetValue(kind, out var m) && m.TryGetValue(id, out var n) ? n : null;
        public int Id(string kind, string name) => ids.TryGetValue(kind, out var m) && m.TryGetValue(name, out var v) ? v : 0;

        string Value(string type, string name, string lang)
        {
            // Only the language folder and the default folder are searched; other qualified
            // folders such as values-night are loaded but never consulted, and no region or
            // density matching takes place.
            foreach (var q in new[] { "values-" + lang, "values" })
                if (values.TryGetValue(q, out var m) && m.TryGetValue(type + "/" + name, out var v))
                    return v.StartsWith("@" + type + "/") ? Value(type, v.Substring(type.Length + 2), lang) : v;
            return null;
        }

        string Lang => Os.Resources?.Configuration.Locale.Language ?? "en";

        /// <summary>"@string/x" resolves; a missing string gives its name.</summary>
        string Text(string s, string lang) => s != null && s.StartsWith("@string/") ? String(Id("String", s.Substring(8)), lang) : s;

        /// <summary>A string; for an image resource (as Android does) its file path; never throws.</summary>
        public string String(int id, string lang)
        {
            string name = Name("String", id);
            // A missing string value gives its resource name here, where Android throws
            // Resources.NotFoundException.
            if (name != null) return Value("string", name, lang) ?? name;
            // As on Android, the text of a file resource (an image) is its path.
            var file = names.FirstOrDefault(m => m.Value.ContainsKey(id));
            // The extension is always .png, whatever the image file is, and an id of no known kind
            // gives its number as text instead of an exception.
            return file.Value == null ? id.ToString() : $"res/{file.Key.ToLowerInvariant()}/{file.Value[id]}.png";
        }

        public string[] StringArray(int id, string lang)
        {
            string name = Name("Array", id);
            foreach (var q in new[] { "values-" + lang, "values" })
                if (name != null && arrays.TryGetValue(q, out var m) && m.TryGetValue(name, out var items))
                    return items.Select(i => Text(i, lang)).ToArray();
            throw new Java.Lang.RuntimeException($"Resources/values has no string-array '{name ?? id.ToString()}'");
        }

        public Android.Graphics.Color Color(int id) =>
            Android.Graphics.Color.Parse(Value("color", Name("Color", id), Lang) ?? throw new Java.Lang.RuntimeException($"Resources/values has no color '{Name("Color", id) ?? id.ToString()}'"));

        public float Dimension(int id)
        {
            string v = Value("dimen", Name("Dimension", id), Lang) ?? throw new Java.Lang.RuntimeException($"Resources/values has no dimen '{Name("Dimension", id) ?? id.ToString()}'");
            // Only the leading number is kept and the unit is dropped, so "16dp" gives 16; Android
            // scales dp and sp by the display density.
            return float.Parse(new string(v.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray()), System.Globalization.CultureInfo.InvariantCulture);
        }

        public View Inflate(Context context, int layoutId, ViewGroup root)
        {
            string name = Name("Layout", layoutId) ?? throw new Java.Lang.RuntimeException("no layout with id " + layoutId);
            string file = new[] { ".axml", ".xml" }.Select(x => Path.Combine(dir, "layout", name + x)).FirstOrDefault(File.Exists)
                ?? throw new Java.Lang.RuntimeException($"layout file Resources/layout/{name}.axml is missing");
            var view = Build(context, XDocument.Load(file).Root);
            if (root == null) return view;
            root.AddView(view);
            return root;
        }

        View Build(Context context, XElement e)
        {
            string a(string n) => (string)e.Attribute(A + n);
            string el = e.Name.LocalName;
            View v;
            if (el == "include")
            {
                v = Inflate(context, Id("Layout", ((string)e.Attribute("layout")).Split('/')[1]), null);
            }
            else
            {
                string simple = el.Substring(el.LastIndexOf('.') + 1);
                // An unknown element becomes a LinearLayout if it has children and a plain View if
                // not; Android throws an InflateException.
                var type = appAssembly.GetType(el) is Type t && typeof(View).IsAssignableFrom(t) ? t
                    : viewTypes.TryGetValue(simple, out var st) ? st
                    : e.HasElements ? typeof(LinearLayout) : typeof(View);
                v = (View)Activator.CreateInstance(type, context);
            }
            // Only the attributes read below are applied, and all others, such as sizes, margins,
            // padding and gravity, are ignored.
            if (a("id") is string id) v.Id = Id("Id", id.Substring(id.IndexOf('/') + 1));
            if (a("visibility") is string vis) v.Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            if (a("enabled") == "false") v.Enabled = false;
            if (v is TextView tv && a("text") is string text) tv.Text = Text(text, Lang);
            if (v is CompoundButton cb && a("checked") == "true") cb.Checked = true;
            if (v is ProgressBar pb)
            {
                if (a("max") is string max) pb.Max = int.Parse(max);
                if (a("progress") is string p) pb.Progress = int.Parse(p);
            }
            if (v is ImageView iv && a("src") is string src && src.StartsWith("@"))
            {
                var parts = src.Substring(1).Split('/');
                iv.SetImageResource(Id(char.ToUpperInvariant(parts[0][0]) + parts[0].Substring(1), parts[1]));
            }
            if (v is LinearLayout ll && a("orientation") == "vertical") ll.Orientation = Orientation.Vertical;
            if (v is ViewGroup g)
                foreach (var c in e.Elements()) g.AddView(Build(context, c));
            return v;
        }
    }
}
