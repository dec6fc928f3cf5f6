// Stand-in for Android (Mono.Android). Android can't be had here, so this holds only the types
// and members that the app calls, each doing its plain work; the device that runs the screens is
// in Device.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        /// <summary>
        /// Dispose does nothing in this stub, while Mono.Android's releases the reference to the
        /// Java peer object.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public interface ICharSequence
    {
    }
}

namespace Java.Util.Regex
{
    public sealed class Pattern
    {
        internal System.Text.RegularExpressions.Regex Regex;

        public static Pattern Compile(string regex)
        {
            // The pattern is compiled as a .NET regular expression, so constructs that
            // java.util.regex reads differently behave the .NET way here.
            return new Pattern { Regex = new System.Text.RegularExpressions.Regex(regex) };
        }
    }
}

namespace Android
{
    public static class Resource
    {
        public static class Layout
        {
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// This stub does nothing, while Mono.Android's refreshes the app's resource id values.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }
}

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    public class Activity : Context
    {
        internal View Content;
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;

        public Intent Intent { get; internal set; }

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        /// <summary>
        /// Back finishes the activity on key-down in this stub, while Android only tracks the
        /// key-down and finishes on key-up through OnBackPressed.
        /// </summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back)
                return false;
            Finish();
            return true;
        }

        public void SetContentView(int layoutResID)
        {
            Content = Device.Inflate(this, layoutResID);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)View.Find(Content, id);
        }

        public void StartActivity(Intent intent)
        {
            Device.Post(() => Device.StartActivity(this, intent, -1));
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Device.Post(() => Device.StartActivity(this, intent, requestCode));
        }

        public void RunOnUiThread(Action action)
        {
            Device.Post(action);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public void Finish()
        {
            Device.Post(() => Device.Finish(this));
        }

        internal void Create()
        {
            // OnCreate always gets null here, while Android passes the saved Bundle when it
            // re-creates an activity.
            OnCreate(null);
        }

        internal void Deliver(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }
    }
}

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";

        public Resources Resources
        {
            get { return new Resources(); }
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            // Only the connectivity name gives a service in this stub; every other name gives
            // null, while Android returns its other system services too.
            return name == ConnectivityService ? new Android.Net.ConnectivityManager() : null;
        }
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000,
        NewTask = 0x10000000,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionDial = "android.intent.action.DIAL";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; private set; }
        public Type Component { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public Android.Net.Uri Data { get; private set; }

        public Intent SetClass(Context packageContext, Type cls)
        {
            Component = cls;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetData(Android.Net.Uri data)
        {
            Data = data;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, bool value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            object value;
            return extras.TryGetValue(name, out value) ? value as string : null;
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            object value;
            return extras.TryGetValue(name, out value) && value is int ? (int)value : defaultValue;
        }

        public bool GetBooleanExtra(string name, bool defaultValue)
        {
            object value;
            return extras.TryGetValue(name, out value) && value is bool ? (bool)value : defaultValue;
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        Landscape = 0,
        Portrait = 1,
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public AssetManager Assets
        {
            get { return new AssetManager(); }
        }

        /// <summary>
        /// A drawable for any id in the app's Resource.Drawable; other ids throw, as on a phone.
        /// </summary>
        public Drawable GetDrawable(int id)
        {
            if (Device.ResourceName("Drawable", id) == null)
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return new Drawable { Id = id };
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }

    public sealed class AssetManager : Java.Lang.Object
    {
        internal string PathOf(string fileName)
        {
            return System.IO.Path.Combine(Device.AppDirectory, "Assets", fileName);
        }
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
    }

    public static class Build
    {
        /// <summary>
        /// These are fixed strings in this stub; on a phone they come from the device's build
        /// properties.
        /// </summary>
        public static readonly string Manufacturer = "Stand-in";
        public static readonly string Model = "Device";

        public static class VERSION
        {
            public static readonly string Release = "4.0.3";
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int argb)
        {
            this.argb = argb;
        }

        public static Color Argb(int alpha, int red, int green, int blue)
        {
            return new Color((alpha & 255) << 24 | (red & 255) << 16 | (green & 255) << 8 | (blue & 255));
        }

        public static Color Rgb(int red, int green, int blue)
        {
            return Argb(255, red, green, blue);
        }

        public static Color Black
        {
            get { return Rgb(0, 0, 0); }
        }

        public static Color Red
        {
            get { return Rgb(255, 0, 0); }
        }

        public int ToArgb()
        {
            return argb;
        }
    }

    public class Typeface : Java.Lang.Object
    {
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            if (!File.Exists(mgr.PathOf(path)))
                throw new Exception("native typeface cannot be made");
            return new Typeface();
        }
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        internal int Id;
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        string text;

        public static Uri Parse(string uriString)
        {
            return new Uri { text = uriString };
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class ConnectivityManager : Java.Lang.Object
    {
        /// <summary>
        /// No active network while the device is offline, as on a phone.
        /// </summary>
        public NetworkInfo ActiveNetworkInfo
        {
            get { return Device.Offline ? null : new NetworkInfo(); }
        }
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public bool IsAvailable
        {
            // Always true in this stub, while Android reports the network's real state.
            get { return true; }
        }

        public bool IsConnectedOrConnecting
        {
            // Always true in this stub, while Android reports the real connection state.
            get { return true; }
        }
    }
}

namespace Android.Text
{
    public interface ISpanned : Java.Lang.ICharSequence
    {
    }

    /// <summary>
    /// Text with its tags taken out; the targets of its links are kept.
    /// </summary>
    sealed class SpannedString : Java.Lang.Object, ISpanned
    {
        internal string Text;
        internal List<string> Links = new List<string>();

        public override string ToString()
        {
            return Text;
        }
    }

    public static class Html
    {
        static readonly Regex Anchor = new Regex("<a\\s[^>]*href\\s*=\\s*['\"]([^'\"]*)['\"]", RegexOptions.IgnoreCase);

        /// <summary>
        /// Tags are dropped and only link targets are kept; Android also keeps styling spans and
        /// folds line breaks and runs of spaces into single spaces, which this stub leaves as they
        /// are.
        /// </summary>
        public static ISpanned FromHtml(string source)
        {
            var spanned = new SpannedString();
            foreach (Match m in Anchor.Matches(source))
                spanned.Links.Add(m.Groups[1].Value);
            string text = Regex.Replace(source, "<br\\s*/?>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, "<[^>]*>", "");
            spanned.Text = System.Net.WebUtility.HtmlDecode(text).Replace('\u00a0', ' ');
            return spanned;
        }
    }
}

namespace Android.Text.Util
{
    [Flags]
    public enum MatchOptions
    {
        PhoneNumbers = 4,
    }

    public static class Linkify
    {
        public static bool AddLinks(Android.Widget.TextView text, Java.Util.Regex.Pattern pattern, string scheme)
        {
            bool found = false;
            foreach (Match m in pattern.Regex.Matches(text.Text))
            {
                text.Links.Add(scheme + m.Value);
                found = true;
            }
            return found;
        }
    }
}

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum Keycode
    {
        Back = 4,
    }

    public class KeyEvent : Java.Lang.Object
    {
    }

    public class View : Java.Lang.Object
    {
        internal ViewGroup Parent;
        internal Color BackgroundColor;
        internal Drawable Background;
        internal int[] Padding = new int[4];

        public View(Context context)
        {
        }

        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public bool IsFocused { get; internal set; }

        public event EventHandler Click;
        public event EventHandler FocusChange;

        public void SetBackgroundColor(Color color)
        {
            BackgroundColor = color;
        }

        public void SetBackgroundDrawable(Drawable d)
        {
            Background = d;
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            Padding = new[] { left, top, right, bottom };
        }

        internal bool HasClick
        {
            get { return Click != null; }
        }

        internal void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        internal void SetFocus(bool focused)
        {
            IsFocused = focused;
            FocusChange?.Invoke(this, EventArgs.Empty);
        }

        internal bool Shown
        {
            get { return Visibility == ViewStates.Visible && (Parent == null || Parent.Shown); }
        }

        internal virtual IEnumerable<View> Tree()
        {
            yield return this;
        }

        internal static View Find(View root, int id)
        {
            if (root == null)
                return null;
            foreach (View v in root.Tree())
                if (v.Id == id)
                    return v;
            return null;
        }
    }

    public class ViewGroup : View
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public void AddView(View child)
        {
            child.Parent = this;
            Children.Add(child);
        }

        internal override IEnumerable<View> Tree()
        {
            yield return this;
            foreach (View child in Children)
                foreach (View v in child.Tree())
                    yield return v;
        }
    }
}

namespace Android.Widget
{
    using Android.Text.Util;

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class TextView : View
    {
        string text = "";
        internal readonly List<string> Links = new List<string>();
        internal Color TextColor;

        public enum BufferType
        {
            Normal = 0,
        }

        public TextView(Context context) : base(context)
        {
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                Links.Clear();
                TextChanged?.Invoke(this, EventArgs.Empty);
                AfterTextChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Setting this has no effect in this stub, while on Android a set mask makes later text
        /// assignments add links for matching text.
        /// </summary>
        public MatchOptions AutoLinkMask { get; set; }
        public Typeface Typeface { get; set; }

        public event EventHandler TextChanged;
        public event EventHandler AfterTextChanged;

        public void SetText(Java.Lang.ICharSequence text, BufferType type)
        {
            Text = text.ToString();
            var spanned = text as Android.Text.SpannedString;
            if (spanned != null)
                Links.AddRange(spanned.Links);
        }

        public void SetTextColor(Color color)
        {
            TextColor = color;
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public Orientation Orientation { get; set; }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }
    }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context)
        {
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; private set; }
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public int SelectedItemPosition { get; internal set; } = -1;

        /// <summary>
        /// ItemSelected fires only when the position changes.
        /// </summary>
        internal void Select(int position)
        {
            if (position == SelectedItemPosition)
                return;
            SelectedItemPosition = position;
            Selected();
        }

        internal void Selected()
        {
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(SelectedItemPosition));
        }
    }

    public class Spinner : AdapterView
    {
        ArrayAdapter adapter;

        public Spinner(Context context) : base(context)
        {
        }

        /// <summary>
        /// As on a phone, a new adapter selects its first item, and ItemSelected tells of it once
        /// the screen has been laid out.
        /// </summary>
        public ArrayAdapter Adapter
        {
            get { return adapter; }
            // A null adapter throws NullReferenceException here, while Android accepts null and
            // clears the spinner.
            set
            {
                adapter = value;
                SelectedItemPosition = value.Items.Count > 0 ? 0 : -1;
                if (value.Items.Count > 0)
                    Device.Post(Selected);
            }
        }
    }

    public class ArrayAdapter : Java.Lang.Object
    {
        internal readonly List<string> Items = new List<string>();

        /// <summary>
        /// Both arguments are ignored in this stub, while Android uses the layout id to build each
        /// row's view.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId)
        {
        }

        public void Add(string item)
        {
            Items.Add(item);
        }

        public void SetDropDownViewResource(int resource)
        {
        }
    }

    public class DatePicker : View
    {
        IOnDateChangedListener listener;

        public DatePicker(Context context) : base(context)
        {
        }

        public interface IOnDateChangedListener
        {
            void OnDateChanged(DatePicker view, int year, int monthOfYear, int dayOfMonth);
        }

        public int Year { get; private set; }
        public int Month { get; private set; }
        public int DayOfMonth { get; private set; }

        public void Init(int year, int monthOfYear, int dayOfMonth, IOnDateChangedListener onDateChangedListener)
        {
            Year = year;
            Month = monthOfYear;
            DayOfMonth = dayOfMonth;
            listener = onDateChangedListener;
        }

        /// <summary>
        /// The listener hears of the new date when it differs from the one shown.
        /// </summary>
        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            if (year == Year && month == Month && dayOfMonth == DayOfMonth)
                return;
            Year = year;
            Month = month;
            DayOfMonth = dayOfMonth;
            listener?.OnDateChanged(this, year, month, dayOfMonth);
        }
    }

    public class Toast : Java.Lang.Object
    {
        string text;

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast { text = text };
        }

        public void Show()
        {
            Device.ShowToast(text);
        }
    }
}
