// Stand-in for Android's Android.Views and Android.Views.InputMethods API (no Android SDK on this machine).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using AndroidStandIn;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
    public enum WindowFeatures { NoTitle = 1, ActionBar = 8 }
    public enum Keycode { Back = 4 }
    [Flags] public enum ShowAsAction { Never = 0, IfRoom = 1, Always = 2 }
    [Flags] public enum SoftInput { AdjustResize = 0x10, AdjustPan = 0x20 }

    public class KeyEvent : Java.Lang.Object
    {
        /// <summary>
        /// The action argument is ignored, and only the key code is kept.
        /// </summary>
        public KeyEvent(int action, Keycode code) { KeyCode = code; }
        public Keycode KeyCode { get; }
    }

    public interface IMenuItem
    {
        Java.Lang.ICharSequence TitleFormatted { get; }
        int ItemId { get; }
        IMenuItem SetIcon(int iconRes);
        IMenuItem SetVisible(bool visible);
    }

    public interface IMenu
    {
        IMenuItem Add(Java.Lang.ICharSequence title);
    }

    sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal bool Visible = true;
        public MenuItem(Java.Lang.ICharSequence title, int id) { TitleFormatted = title; ItemId = id; }
        public Java.Lang.ICharSequence TitleFormatted { get; }
        public int ItemId { get; }
        /// <summary>
        /// The icon is ignored in this stub.
        /// </summary>
        public IMenuItem SetIcon(int iconRes) => this;
        public IMenuItem SetVisible(bool visible) { Visible = visible; return this; }
    }

    sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();
        public IMenuItem Add(Java.Lang.ICharSequence title) { var i = new MenuItem(title, 0); Items.Add(i); return i; }
    }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        public Context Context { get; }
        public int Id { get; set; }
        public ViewGroup Parent { get; internal set; }
        public ViewStates Visibility { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Clickable { get; set; } = true;
        public float Alpha { get; set; } = 1;
        public bool IsFocused { get; private set; }
        /// <summary>
        /// A fresh view already has MatchParent by WrapContent parameters here, where Android
        /// leaves them null until the view is added to a parent.
        /// </summary>
        public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.MarginLayoutParams(-1, -2);
        /// <summary>
        /// This is always null here, where Android returns a token while the view is attached to a
        /// window.
        /// </summary>
        public IBinder WindowToken => null;
        internal Android.Graphics.Drawables.Drawable Background;

        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled) { Handled = handled; }
            public bool Handled { get; set; }
        }

        /// <summary>A finger on the view: a Touch listener takes the event (as Xamarin's does by default), otherwise it clicks.</summary>
        internal virtual void Tap()
        {
            if (Touch != null) { Touch(this, new TouchEventArgs(true)); return; }
            PerformClick();
        }
        internal bool PerformClick() { Click?.Invoke(this, EventArgs.Empty); return Click != null; }

        public virtual View FindViewById(int id) => id != 0 && Id == id ? this : null;
        public T FindViewById<T>(int id) where T : View => Os.Cast<T>(FindViewById(id), id);
        public bool RequestFocus() { IsFocused = true; return true; }
        public void Invalidate() { }
        public virtual void BringToFront() { }
        public void ClearAnimation() { }
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);
        /// <summary>
        /// Padding is ignored, and Invalidate, BringToFront and ClearAnimation above do nothing.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom) { }
        public void SetBackgroundColor(Android.Graphics.Color color) => Background = new Android.Graphics.Drawables.ColorDrawable(color);
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) => Background = d;

        internal virtual string State() => "";
    }

    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View view;
        internal ViewPropertyAnimator(View v) { view = v; }
        /// <summary>
        /// The alpha is set at once rather than animated, and SetDuration is ignored.
        /// </summary>
        public ViewPropertyAnimator Alpha(float value) { view.Alpha = value; return this; }
        public ViewPropertyAnimator SetDuration(long duration) => this;
    }

    public abstract class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();
        protected ViewGroup(Context context) : base(context) { }
        public void AddView(View child) { child.Parent = this; lock (Children) Children.Add(child); }
        public void AddView(View child, LayoutParams @params) { child.LayoutParameters = @params; AddView(child); }
        public override View FindViewById(int id)
        {
            if (base.FindViewById(id) is View v) return v;
            foreach (var c in Snapshot()) if (c.FindViewById(id) is View f) return f;
            return null;
        }
        internal View[] Snapshot() { lock (Children) return Children.ToArray(); }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }
            public void SetMargins(int left, int top, int right, int bottom) { LeftMargin = left; TopMargin = top; RightMargin = right; BottomMargin = bottom; }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        internal LayoutInflater(Context context) { this.context = context; }
        public View Inflate(int resource, ViewGroup root) => Os.Res.Inflate(context, resource, root);
    }
}

namespace Android.Views.InputMethods
{
    [Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
    [Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }

    public class InputMethodManager : Java.Lang.Object
    {
        public bool ShowSoftInput(View view, ShowFlags flags) => true;
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) => true;
    }
}
