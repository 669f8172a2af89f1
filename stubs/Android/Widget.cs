// Stand-in for Android's Android.Widget and Android.Webkit API (no Android SDK on this machine).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using AndroidStandIn;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";
        public TextView(Context context) : base(context) { }
        public event EventHandler<Android.Text.AfterTextChangedEventArgs> AfterTextChanged;
        public string Text
        {
            get => text;
            set
            {
                value ??= "";
                // Setting the same text again raises no AfterTextChanged in this stub, while
                // Android's setText notifies its text watchers on every call.
                if (value == text) return;
                text = value;
                AfterTextChanged?.Invoke(this, new Android.Text.AfterTextChangedEventArgs());
            }
        }
        public Android.Graphics.Typeface Typeface { get; set; }
        public Android.Text.InputTypes InputType { get; set; }
        public void SetText(int resId) => Text = Context.GetString(resId);
        public void Append(string s) => Text += s;
        /// <summary>
        /// SetCursorVisible, SetSingleLine, SetTextColor and SetTextSize do nothing in this stub;
        /// on Android they change how the text is shown and edited.
        /// </summary>
        public void SetCursorVisible(bool visible) { }
        public void SetSingleLine(bool singleLine) { }
        public void SetTextColor(Android.Graphics.Color color) { }
        public void SetTextSize(Android.Util.ComplexUnitType unit, float size) { }
        internal override string State() => "\"" + Text.Replace("\n", "\\n") + "\"";
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        /// <summary>
        /// Does nothing in this stub; Android moves the cursor and throws IndexOutOfBoundsException
        /// for an index past the end of the text.
        /// </summary>
        public void SetSelection(int index) { }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
    }

    public abstract class CompoundButton : Button
    {
        bool isChecked;
        protected CompoundButton(Context context) : base(context) { }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (value == isChecked) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }
        internal override void Tap() { Checked = !Checked; PerformClick(); }
        internal override string State() => (Text == "" ? "" : base.State() + " ") + (Checked ? "[on]" : "[off]");

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton { public CheckBox(Context context) : base(context) { } }
    public class Switch : CompoundButton { public Switch(Context context) : base(context) { } }
    public class ToggleButton : CompoundButton { public ToggleButton(Context context) : base(context) { } }
    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        internal override void Tap() { Checked = true; PerformClick(); }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        internal int ImageResource;
        internal Android.Graphics.Drawables.Drawable Drawable;
        public void SetImageResource(int resId) { ImageResource = resId; Drawable = null; }
        public void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable) { Drawable = drawable; ImageResource = 0; }
        internal override string State() =>
            ImageResource != 0 ? "@drawable/" + Os.Res.Name("Drawable", ImageResource) : Drawable != null ? "@drawable/" + Drawable : Background != null ? "background @drawable/" + Background : "";
    }

    public class ImageButton : ImageView { public ImageButton(Context context) : base(context) { } }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public Orientation Orientation { get; set; }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public float Weight { get; set; }
        }
    }

    public enum Orientation { Horizontal = 0, Vertical = 1 }

    public class RadioGroup : LinearLayout { public RadioGroup(Context context) : base(context) { } }
    public class RelativeLayout : ViewGroup { public RelativeLayout(Context context) : base(context) { } }
    public class FrameLayout : ViewGroup { public FrameLayout(Context context) : base(context) { } }
    public class ScrollView : FrameLayout { public ScrollView(Context context) : base(context) { } }
    public class AbsoluteLayout : ViewGroup { public AbsoluteLayout(Context context) : base(context) { } }

    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        int ViewTypeCount { get; }
        int GetItemViewType(int position);
    }
    public interface IListAdapter : IAdapter { }
    public interface ISpinnerAdapter : IAdapter { }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual int ViewTypeCount => 1;
        public virtual int GetItemViewType(int position) => 0;
        /// <summary>
        /// Empty in this stub; Android's notifies the observers registered with the adapter, such
        /// as a list showing it, that the data changed.
        /// </summary>
        public virtual void NotifyDataSetChanged() { }
    }

    public abstract class ArrayAdapter : BaseAdapter
    {
        public override Java.Lang.Object GetItem(int position) => ItemObject(position);
        internal abstract Java.Lang.Object ItemObject(int position);
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        readonly List<T> items;
        readonly Context context;
        public ArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, new List<T>()) { }
        /// <summary>
        /// The row layout id is ignored in this stub; Android's ArrayAdapter inflates that layout
        /// for each new row.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) { this.context = context; items = new List<T>(objects); }
        public override int Count => items.Count;
        public new T GetItem(int position) => items[position];
        public override long GetItemId(int position) => position;
        public void Add(T item) => items.Add(item);
        public void Clear() => items.Clear();
        /// <summary>
        /// A recycled convertView comes back unchanged and keeps its old text in this stub;
        /// Android's ArrayAdapter puts the item's text into it.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent) =>
            convertView ?? new TextView(context) { Text = items[position]?.ToString() };
        internal override Java.Lang.Object ItemObject(int position) => items[position] as Java.Lang.Object ?? items[position]?.ToString();
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context) : base(context) { }
        public event EventHandler<ItemClickEventArgs> ItemClick;
        internal void PerformItemClick(View view, int position, long id) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public abstract class AbsListView : AdapterView { protected AbsListView(Context context) : base(context) { } }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public IListAdapter Adapter { get; set; }
        internal View Row(int position) => Adapter.GetView(position, null, this);
    }

    public class ProgressBar : View
    {
        int progress, max = 100;
        public ProgressBar(Context context) : base(context) { }
        public int Max { get => max; set { max = Math.Max(0, value); if (progress > max) Progress = max; } }
        public int Progress { get => progress; set => SetProgress(value, false); }
        internal void SetProgress(int value, bool fromUser)
        {
            value = Math.Clamp(value, 0, max);
            if (value == progress) return;
            progress = value;
            OnProgressChanged(fromUser);
        }
        internal virtual void OnProgressChanged(bool fromUser) { }
        internal override string State() => progress + "/" + max;
    }

    public abstract class AbsSeekBar : ProgressBar { protected AbsSeekBar(Context context) : base(context) { } }

    public class SeekBar : AbsSeekBar
    {
        public SeekBar(Context context) : base(context) { }
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        public event EventHandler<StartTrackingTouchEventArgs> StartTrackingTouch;
        public event EventHandler<StopTrackingTouchEventArgs> StopTrackingTouch;
        internal override void OnProgressChanged(bool fromUser) => ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, Progress, fromUser));
        internal void Seek(int value)
        {
            StartTrackingTouch?.Invoke(this, new StartTrackingTouchEventArgs(this));
            SetProgress(value, true);
            StopTrackingTouch?.Invoke(this, new StopTrackingTouchEventArgs(this));
        }

        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser) { SeekBar = seekBar; Progress = progress; FromUser = fromUser; }
            public SeekBar SeekBar { get; }
            public int Progress { get; }
            public bool FromUser { get; }
        }
        public class StartTrackingTouchEventArgs : EventArgs
        {
            public StartTrackingTouchEventArgs(SeekBar seekBar) { SeekBar = seekBar; }
            public SeekBar SeekBar { get; }
        }
        public class StopTrackingTouchEventArgs : EventArgs
        {
            public StopTrackingTouchEventArgs(SeekBar seekBar) { SeekBar = seekBar; }
            public SeekBar SeekBar { get; }
        }
    }
}

namespace Android.Webkit
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class JavascriptInterfaceAttribute : Attribute { }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebView : Android.Widget.AbsoluteLayout
    {
        readonly List<string> history = new List<string>();
        internal readonly Dictionary<string, Java.Lang.Object> Interfaces = new Dictionary<string, Java.Lang.Object>();
        public WebView(Context context) : base(context) { }
        public WebSettings Settings { get; } = new WebSettings();
        public string Url => history.Count == 0 ? null : history[^1];
        public void AddJavascriptInterface(Java.Lang.Object obj, string interfaceName) => Interfaces[interfaceName] = obj;
        public void LoadUrl(string url) { history.Add(url); Show(); }
        public bool CanGoBack() => history.Count > 1;
        public void GoBack() { if (CanGoBack()) { history.RemoveAt(history.Count - 1); Show(); } }
        internal override string State() => (Url ?? "") + (Title != null ? $" \"{Title}\": \"{Text}\"" : "");
        /// <summary>The loaded page's title and text (null when nothing was loaded from the app's assets).</summary>
        public string Title { get; private set; }
        internal string Text { get; private set; }
        void Show() => (Title, Text) = WebPages.Load(Url, Settings.JavaScriptEnabled, Interfaces);
    }
}
