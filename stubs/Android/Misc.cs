// Stand-in for Android's smaller API namespaces: Android (Manifest, Resource), Media, Net, Text, Util, Graphics, Runtime, Accounts, Provider, Preferences (no Android SDK on this machine).
using System;
using System.Collections.Generic;
using Android.Content;
using AndroidStandIn;

namespace Android
{
    public static class Manifest
    {
        public static class Permission
        {
            public const string Camera = "android.permission.CAMERA";
            public const string GetAccounts = "android.permission.GET_ACCOUNTS";
            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }

    public static class Resource
    {
        public static class Id
        {
            public const int Home = 16908332;
            public const int Title = 16908310;
        }
        public static class Style
        {
            public const int ThemeDeviceDefaultLightDialogNoActionBar = 16974130;
            public const int ThemeMaterialLightDialogAlert = 16974394;
            public const int ThemeTranslucentNoTitleBar = 16973840;
        }
    }
}

namespace Android.Annotation
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class TargetApiAttribute : Attribute { public int Value { get; set; } }
}

namespace Android.Media
{
    public enum Stream { VoiceCall = 0, System = 1, Ring = 2, Music = 3 }
    [Flags] public enum VolumeNotificationFlags { None = 0, ShowUi = 1 }
    public enum AudioTrackMode { Static = 0, Stream = 1 }
    public enum AudioTrackState { Uninitialized = 0, Initialized = 1, NoStaticData = 2 }
    public enum ChannelConfiguration { Mono = 2, Stereo = 3 }
    public enum Encoding { Pcm16bit = 2, Pcm8bit = 3 }
    public enum TrackStatus { Success = 0, Error = -1 }

    public class AudioManager : Java.Lang.Object
    {
        readonly Dictionary<Stream, int> volume = new Dictionary<Stream, int>();
        readonly HashSet<Stream> muted = new HashSet<Stream>();
        /// <summary>A Bluetooth or a wired headset is connected (set through Phone.Headset).</summary>
        public bool BluetoothA2dpOn { get; set; }
        public bool WiredHeadsetOn { get; set; }
        /// <summary>
        /// Every stream reports a maximum of 15 here, while Android's maximum depends on the stream
        /// and the device. An unset stream reads as 10.
        /// </summary>
        public int GetStreamMaxVolume(Stream streamType) => 15;
        public int GetStreamVolume(Stream streamType) { lock (volume) return volume.TryGetValue(streamType, out var v) ? v : 10; }
        public void SetStreamVolume(Stream streamType, int index, VolumeNotificationFlags flags) { lock (volume) volume[streamType] = Math.Clamp(index, 0, 15); }
        public void SetStreamMute(Stream streamType, bool state) { lock (muted) { if (state) muted.Add(streamType); else muted.Remove(streamType); } }
        public void UnloadSoundEffects() { }
    }

    /// <summary>Keeps the PCM it is given; "plays" it in real time and raises MarkerReached on the main thread.</summary>
    public class AudioTrack : Java.Lang.Object
    {
        readonly int sampleRate;
        readonly byte[] pcm;
        int written, marker;
        /// <summary>
        /// The stream type, channel configuration, encoding and mode are ignored. Only the sample
        /// rate and the buffer size in bytes are kept.
        /// </summary>
        public AudioTrack(Stream streamType, int sampleRateInHz, ChannelConfiguration channelConfig, Encoding audioFormat, int bufferSizeInBytes, AudioTrackMode mode)
        {
            sampleRate = sampleRateInHz;
            pcm = new byte[bufferSizeInBytes];
            State = AudioTrackState.NoStaticData;
        }
        public event EventHandler<MarkerReachedEventArgs> MarkerReached;
        public AudioTrackState State { get; private set; }
        public TrackStatus SetNotificationMarkerPosition(int markerInFrames) { marker = markerInFrames; return TrackStatus.Success; }
        public int Write(byte[] audioData, int offsetInBytes, int sizeInBytes)
        {
            int n = Math.Min(sizeInBytes, pcm.Length - written);
            Array.Copy(audioData, offsetInBytes, pcm, written, n);
            written += n;
            State = AudioTrackState.Initialized;
            return n;
        }
        public void Play()
        {
            var played = new byte[written];
            Array.Copy(pcm, played, written);
            Os.PlayedAudio.Add((sampleRate, played));
            if (marker > 0)
                Android.OS.Looper.MainLooper.Post(() => MarkerReached?.Invoke(this, new MarkerReachedEventArgs(this)), marker * 1000L / sampleRate);
        }
        public void Release() => State = AudioTrackState.Uninitialized;

        public class MarkerReachedEventArgs : EventArgs
        {
            public MarkerReachedEventArgs(AudioTrack track) { Track = track; }
            public AudioTrack Track { get; }
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string s) { text = s; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }

    public class NetworkInfo : Java.Lang.Object
    {
        /// <summary>
        /// Every network is always reported as connected, and GetAllNetworkInfo gives exactly one.
        /// Code that checks for offline states never sees one.
        /// </summary>
        public State GetState() => State.Connected;

        public sealed class State : Java.Lang.Object
        {
            readonly string name;
            State(string n) { name = n; }
            public static State Connected { get; } = new State("CONNECTED");
            public static State Disconnected { get; } = new State("DISCONNECTED");
            public override string ToString() => name;
        }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo[] GetAllNetworkInfo() => new[] { new NetworkInfo() };
    }
}

namespace Android.Text
{
    public class AfterTextChangedEventArgs : EventArgs { }
    [Flags] public enum InputTypes { Null = 0, ClassText = 1, ClassNumber = 2 }
    public static class TextUtils
    {
        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);
    }
}

namespace Android.Text.Style
{
    public class StyleSpan : Java.Lang.Object { }
}

namespace Android.Views.Animations
{
    public class Animation : Java.Lang.Object { }
}

namespace Android.Util
{
    public enum ComplexUnitType { Px = 0, Dip = 1, Sp = 2 }
    public class DisplayMetrics : Java.Lang.Object
    {
        /// <summary>
        /// Density and ScaledDensity are fixed at 1, whatever the display. Dimensions and text
        /// sizes therefore pass through unscaled.
        /// </summary>
        public float Density { get; } = 1f;
        public float ScaledDensity { get; } = 1f;
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb) { Argb = argb; }
        public int Argb { get; }
        public static Color Parse(string s)
        {
            // Named colours such as "red" are not recognised, unlike Android's Color.parseColor.
            // Bad text throws FormatException rather than IllegalArgumentException. Short forms
            // are accepted: "#FFF" parses as 0xFFF, gets full alpha since it has at most seven
            // characters, and becomes 0xFF000FFF.
            uint v = Convert.ToUInt32(s.TrimStart('#'), 16);
            return new Color((int)(s.Length <= 7 ? v | 0xFF000000 : v));
        }
        public override string ToString() => "#" + Argb.ToString("X8");
    }

    public class Typeface : Java.Lang.Object
    {
        readonly string path;
        Typeface(string p) { path = p; }
        /// <summary>
        /// A missing asset does not throw here, unlike Android. The typeface only records the path
        /// that was passed in.
        /// </summary>
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface(path);
        public override string ToString() => path;
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal string Name;
        public override string ToString() => Name ?? "drawable";
    }
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) { Name = color.ToString(); }
    }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute { }

    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}

namespace Android.Accounts
{
    public class Account : Java.Lang.Object
    {
        public Account(string name, string type) { Name = name; Type = type; }
        public string Name { get; }
        public string Type { get; }
    }

    public class AccountManager : Java.Lang.Object
    {
        public static AccountManager Get(Context context) => new AccountManager();
        /// <summary>
        /// Every account gets the type "com.google", whatever kind of account it stands for.
        /// </summary>
        public Account[] GetAccounts() => Array.ConvertAll(PhoneSettings.Accounts, name => new Account(name, "com.google"));
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionAddAccount = "android.settings.ADD_ACCOUNT_SETTINGS";
        public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
        public const string ActionBluetoothSettings = "android.settings.BLUETOOTH_SETTINGS";
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) => Os.Preferences;
    }
}
