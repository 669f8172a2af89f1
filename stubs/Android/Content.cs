// Stand-in for Android's Android.Content, Android.Content.PM and Android.Content.Res API (no Android SDK on this machine).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.OS;
using AndroidStandIn;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string AudioService = "audio";
        public const string InputMethodService = "input_method";
        public const string ConnectivityService = "connectivity";

        public virtual Context ApplicationContext => Android.App.Application.Context;
        public Res.AssetManager Assets => Os.Assets;
        public Res.Resources Resources => Os.Resources;
        public PM.PackageManager PackageManager => Os.PackageManager;
        public string PackageName => Os.PackageManager.Manifest.PackageName;
        public Looper MainLooper => Looper.MainLooper;
        public string GetString(int resId) => Resources.GetString(resId);
        public Java.Lang.Object GetSystemService(string name) => Os.SystemService(name);
        public virtual void StartActivity(Intent intent) => Os.Launch(this, intent, -1);
        public void StartActivity(Type type) => StartActivity(new Intent(this, type));
        public PM.Permission CheckSelfPermission(string permission) => PhoneSettings.Check(permission);
        /// <summary>
        /// This stub always returns null. Android returns the current sticky broadcast that matches
        /// the filter, if there is one.
        /// </summary>
        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) { Os.Receivers.Register(receiver, filter, this); return null; }
        public void UnregisterReceiver(BroadcastReceiver receiver) => Os.Receivers.Unregister(receiver, this);
        public void SendBroadcast(Intent intent) => Os.Receivers.Send(this, intent);
    }

    public class ContextWrapper : Context { }
    public class ContextThemeWrapper : ContextWrapper { }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    public class IntentFilter : Java.Lang.Object
    {
        internal readonly string Action;
        public IntentFilter(string action) { Action = action; }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearWhenTaskReset = 0x00080000, NewDocument = 0x00080000, ClearTop = 0x04000000,
        MultipleTask = 0x08000000, NewTask = 0x10000000, NoHistory = 0x40000000,
    }

    public class Intent : Java.Lang.Object, IParcelable
    {
        public const string ActionScreenOff = "android.intent.action.SCREEN_OFF";
        public const string ActionScreenOn = "android.intent.action.SCREEN_ON";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        readonly Bundle extras = new Bundle();
        internal readonly List<string> Categories = new List<string>();
        internal Type Component;
        public Intent() { }
        public Intent(Context context, Type type) { Component = type; }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }
        public string Action { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public string Type { get; private set; }
        public Bundle Extras => extras.Map.Count == 0 ? null : extras;

        public Intent SetAction(string action) { Action = action; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent AddCategory(string category) { Categories.Add(category); return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        Intent Put(string name, object value) { extras.Map[name] = value; return this; }
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, string[] value) => Put(name, value);
        public Intent PutExtra(string name, IParcelable value) => Put(name, value);
        T Get<T>(string name, T def) => extras.Map.TryGetValue(name, out var v) && v is T t ? t : def;
        public int GetIntExtra(string name, int defaultValue) => Get(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => Get(name, defaultValue);
        public string GetStringExtra(string name) => Get<string>(name, null);
        public IParcelable GetParcelableExtra(string name) => Get<IParcelable>(name, null);

        /// <summary>
        /// The output differs from Android's "Intent { act=... }" form. Action, component class
        /// name, data, type, flags and extras are joined by spaces, and string arrays are joined by
        /// commas.
        /// </summary>
        public override string ToString()
        {
            var parts = new List<string>();
            if (Action != null) parts.Add(Action);
            if (Component != null) parts.Add(Component.Name);
            if (Data != null) parts.Add(Data.ToString());
            if (Type != null) parts.Add("type=" + Type);
            if (Flags != 0) parts.Add("flags=" + Flags);
            foreach (var kv in extras.Map)
                parts.Add(kv.Key + "=" + (kv.Value is string[] a ? string.Join(",", a) : kv.Value));
            return string.Join(" ", parts);
        }
    }

    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException() { }
        public ActivityNotFoundException(string message) : base(message) { }
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
        void Apply();
    }

    /// <summary>Preferences kept in a small JSON file under the Personal folder.</summary>
    sealed class FilePreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string path;
        readonly Dictionary<string, string> map;
        internal FilePreferences(string path)
        {
            this.path = path;
            map = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
        }
        public string GetString(string key, string defValue) { lock (map) return map.TryGetValue(key, out var v) ? v : defValue; }
        /// <summary>
        /// Edit returns the preferences object itself, so PutString is visible to GetString at
        /// once, before any Commit. Android keeps edits in a separate editor until commit or apply.
        /// </summary>
        public ISharedPreferencesEditor Edit() => this;
        public ISharedPreferencesEditor PutString(string key, string value) { lock (map) map[key] = value; return this; }
        /// <summary>
        /// A failed write throws from File.WriteAllText, where Android's commit returns false. Each
        /// call writes the whole map again.
        /// </summary>
        public bool Commit() { lock (map) File.WriteAllText(path, JsonSerializer.Serialize(map)); return true; }
        /// <summary>
        /// Apply writes the file synchronously on the calling thread. Android's apply writes in the
        /// background.
        /// </summary>
        public void Apply() => Commit();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }
}

namespace Android.Content.PM
{
    [Flags] public enum ConfigChanges { Orientation = 0x80, KeyboardHidden = 0x20, ScreenSize = 0x400 }
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1 }
    public enum Permission { Granted = 0, Denied = -1 }
    [Flags] public enum PackageInfoFlags { None = 0 }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        internal readonly PackageInfo Manifest = new PackageInfo();
        internal PackageManager(string manifestPath)
        {
            var root = System.Xml.Linq.XDocument.Load(manifestPath).Root;
            System.Xml.Linq.XNamespace a = "http://schemas.android.com/apk/res/android";
            Manifest.PackageName = (string)root.Attribute("package");
            Manifest.VersionName = (string)root.Attribute(a + "versionName");
        }
        /// <summary>
        /// Any package name gives this app's manifest info. Android throws NameNotFoundException
        /// for a package that is not installed.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => Manifest;
    }
}

namespace Android.Content.Res
{
    public class AssetManager : Java.Lang.Object { }

    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; }
    }

    public class Resources : Java.Lang.Object
    {
        public Configuration Configuration { get; } = new Configuration { Locale = new Java.Util.Locale("en", "US") };
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
        /// <summary>
        /// Only the locale is copied. The metrics argument and every other configuration field are
        /// ignored.
        /// </summary>
        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics)
        {
            if (config?.Locale != null) Configuration.Locale = config.Locale;
        }
        public string GetString(int id) => Os.Res.String(id, Configuration.Locale.Language);
        public string[] GetStringArray(int id) => Os.Res.StringArray(id, Configuration.Locale.Language);
        public Android.Graphics.Color GetColor(int id) => Os.Res.Color(id);
        public float GetDimension(int id) => Os.Res.Dimension(id) * DisplayMetrics.Density;
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.Drawable { Name = Os.Res.Name("Drawable", id) };
        public int GetIdentifier(string name, string defType, string defPackage) =>
            defPackage == "android" ? 0 : Os.Res.Id(char.ToUpperInvariant(defType[0]) + defType.Substring(1), name);
    }
}
