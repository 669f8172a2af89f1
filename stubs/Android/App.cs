// Stand-in for Android's Android.App and Android.Support (V4/V7) API (no Android SDK on this machine).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidStandIn;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }
    public enum Importance { Foreground = 100, Visible = 200, Service = 300, Background = 400 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute { }

    public class Application : ContextWrapper
    {
        public Application() { }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) { }
        public static Context Context => Os.App;
        public virtual void OnCreate() { }
        public virtual void OnTerminate() { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
    }

    public abstract class Service : ContextWrapper { }

    public class Activity : ContextThemeWrapper
    {
        internal enum Stage { New, Created, Started, Resumed, Paused, Stopped, Destroyed }
        internal Stage State;
        internal View Content;
        internal Menu Menu;
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool NoHistory;
        internal readonly List<(int Code, Result Result, Intent Data)> PendingResults = new();

        public Intent Intent { get; internal set; }
        public bool IsFinishing { get; internal set; }
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public override Context ApplicationContext => Os.App;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
        protected virtual Dialog OnCreateDialog(int id, Bundle args) => null;
        public virtual void OnBackPressed() => Finish();
        /// <summary>
        /// Back is handled here on key down, calling OnBackPressed at once. Android starts tracking
        /// the press on key down and goes back only on the matching key up.
        /// </summary>
        public virtual bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back) return false;
            OnBackPressed();
            return true;
        }
        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;
        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        internal void Call(Stage stage)
        {
            State = stage;
            switch (stage)
            {
                case Stage.Created: OnCreate(null); break;
                case Stage.Started: OnStart(); break;
                case Stage.Resumed: OnResume(); break;
                case Stage.Paused: OnPause(); break;
                case Stage.Stopped: OnStop(); break;
                case Stage.Destroyed: OnDestroy(); break;
            }
        }
        internal void Restart() => OnRestart();
        internal void DeliverResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        public virtual void Finish() => Os.Finish(this);
        public void RunOnUiThread(Action action) => Os.RunOnMain(action);
        public virtual void SetContentView(int layoutResId) => Content = Os.Res.Inflate(this, layoutResId, null);
        public View FindViewById(int id) => Content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Os.Cast<T>(FindViewById(id), id);
        public void SetResult([GeneratedEnum] Result resultCode) => SetResult(resultCode, null);
        public void SetResult([GeneratedEnum] Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
        public void StartActivityForResult(Intent intent, int requestCode) => Os.Launch(this, intent, requestCode);
        public void StartActivityForResult(Type type, int requestCode) => StartActivityForResult(new Intent(this, type), requestCode);
        /// <summary>
        /// OnCreateDialog runs on every call, building a new dialog each time. Android creates the
        /// dialog once per id, keeps it, and calls OnPrepareDialog before each later show.
        /// </summary>
        public void ShowDialog(int id) => OnCreateDialog(id, null)?.Show();
        public virtual bool ShouldShowRequestPermissionRationale(string permission) => PhoneSettings.DeniedBefore(permission);
        public void RequestPermissions(string[] permissions, int requestCode) => PhoneSettings.Ask(this, permissions, requestCode);
    }

    public class Dialog : Java.Lang.Object
    {
        internal View Content;
        internal string TitleText;
        internal bool Cancelable = true;
        public Dialog(Context context) : this(context, 0) { }
        public Dialog(Context context, int themeResId) { Context = context; }
        public Context Context { get; }
        public bool IsShowing { get; private set; }
        public void Show() { if (!IsShowing) { IsShowing = true; Os.Dialogs.Add(this); } }
        public void Dismiss() { if (IsShowing) { IsShowing = false; Os.Dialogs.Remove(this); } }
        public void Cancel() => Dismiss();
        public void SetCancelable(bool flag) => Cancelable = flag;
        /// <summary>
        /// Has no effect in this stub; on Android it sets whether a touch outside the dialog's
        /// window cancels it.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public bool RequestWindowFeature(int featureId) => true;
        public void SetTitle(string title) => TitleText = title;
        public void SetTitle(int titleId) => TitleText = Context.GetString(titleId);
        public void SetContentView(int layoutResId) => Content = Os.Res.Inflate(Context, layoutResId, null);
        public View FindViewById(int id) => Content?.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Os.Cast<T>(FindViewById(id), id);
    }

    public class AlertDialog : Dialog
    {
        internal string Message;
        internal readonly List<(int Which, string Label, EventHandler<DialogClickEventArgs> Handler)> Buttons = new();
        AlertDialog(Context context) : base(context) { }

        internal void Press(int which, string label, EventHandler<DialogClickEventArgs> handler)
        {
            handler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }
            public Builder SetTitle(string title) { dialog.TitleText = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetCancelable(bool cancelable) { dialog.Cancelable = cancelable; return this; }
            Builder Button(int which, string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons.RemoveAll(b => b.Which == which);
                dialog.Buttons.Add((which, text, handler));
                return this;
            }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-1, text, handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(-2, text, handler);
            /// <summary>
            /// Returns the same dialog on every call, so buttons added after Create still change
            /// it. Android's Builder builds a new dialog on each Create.
            /// </summary>
            public AlertDialog Create() => dialog;
            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }

    public class ActivityManager : Java.Lang.Object
    {
        /// <summary>
        /// Always a single entry, marked only Foreground or Background. Android lists each running
        /// process visible to the caller, with more importance levels.
        /// </summary>
        public IList<RunningAppProcessInfo> RunningAppProcesses =>
            new List<RunningAppProcessInfo> { new RunningAppProcessInfo { Importance = Os.InForeground ? Importance.Foreground : Importance.Background } };

        public class RunningAppProcessInfo : Java.Lang.Object
        {
            public Importance Importance { get; internal set; }
        }
    }
}

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity { }
}

namespace Android.Support.V4.View
{
    public static class MenuItemCompat
    {
        public const int ShowAsActionAlways = 2;
        public static void SetShowAsAction(IMenuItem item, int actionEnum) { }
    }
}

namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        internal ActionBar(Context context) { this.context = context; }
        readonly Context context;
        internal bool HomeAsUp, Hidden;
        public string Title { get; set; }
        public void Hide() => Hidden = true;
        public void SetTitle(int resId) => Title = context.GetString(resId);
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => HomeAsUp = showHomeAsUp;
        public void SetDisplayShowHomeEnabled(bool showHome) { }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }
    }

    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        ActionBar bar;
        public ActionBar SupportActionBar => bar ??= new ActionBar(this);
        public bool SupportRequestWindowFeature(int featureId) => true;
        public virtual bool OnSupportNavigateUp() => false;
    }

    public class ActionBarActivity : AppCompatActivity { }
}
