// Stand-in for the Android device: it loads the app, starts its launcher activity, inflates each
// screen's layout, keeps the back stack, hands results back, runs everything on one UI thread,
// takes a user's input and shows each screen as text.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android
{
    public static class Device
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static readonly List<Activity> stack = new List<Activity>();
        static Thread ui;
        static int pending;
        static Type resource;
        static View focused;

        public static Assembly App { get; private set; }
        public static bool Offline { get; set; }
        public static bool Ended { get; private set; }
        public static Exception Crash { get; private set; }
        public static readonly List<string> Toasts = new List<string>();
        public static readonly List<string> Opened = new List<string>();

        /// <summary>
        /// Where the device prints what it shows; nothing is printed while it is null.
        /// </summary>
        public static TextWriter Output { get; set; }

        internal static string AppDirectory
        {
            get { return Path.GetDirectoryName(new Uri(App.CodeBase).LocalPath); }
        }

        public static Activity Top
        {
            get { lock (stack) return stack.LastOrDefault(); }
        }

        public static Activity[] Stack
        {
            get { lock (stack) return stack.ToArray(); }
        }

        /// <summary>
        /// Installs the app on a fresh device: no screens, online, nothing shown yet.
        /// </summary>
        public static void Load(Assembly app)
        {
            WaitIdle();
            App = app;
            resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Id") != null);
            lock (stack) stack.Clear();
            Toasts.Clear();
            Opened.Clear();
            Offline = false;
            Ended = false;
            Crash = null;
            focused = null;
            if (ui == null)
            {
                ui = new Thread(Loop) { IsBackground = true, Name = "UI" };
                ui.Start();
            }
        }

        /// <summary>
        /// Starts the activity marked MainLauncher, as the phone's launcher does.
        /// </summary>
        public static void Launch()
        {
            Type main = App.GetTypes().First(t => Attribute(t) != null && Attribute(t).MainLauncher);
            Launch(main, new Intent());
        }

        /// <summary>
        /// Starts one activity with the given intent, as if reached from another app.
        /// </summary>
        public static void Launch(Type activity, Intent intent)
        {
            intent.SetClass(null, activity);
            Invoke(() => StartActivity(null, intent, -1));
        }

        internal static void Post(Action action)
        {
            Interlocked.Increment(ref pending);
            queue.Add(action);
        }

        static void Loop()
        {
            foreach (Action action in queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    // An exception from any posted action ends the app here: the stack is emptied,
                    // the crash is kept in Crash, and the loop goes on taking later actions,
                    // whereas Android stops the whole app process.
                    Crash = ex;
                    Ended = true;
                    lock (stack) stack.Clear();
                    Output?.WriteLine("CRASH: " + ex);
                }
                finally
                {
                    Interlocked.Decrement(ref pending);
                }
            }
        }

        static void Invoke(Action action)
        {
            var done = new ManualResetEventSlim();
            Post(() =>
            {
                try
                {
                    action();
                }
                finally
                {
                    done.Set();
                }
            });
            done.Wait();
            WaitIdle();
        }

        static void WaitIdle()
        {
            DateTime limit = DateTime.Now.AddSeconds(30);
            while (Volatile.Read(ref pending) > 0 && DateTime.Now < limit)
                Thread.Sleep(5);
        }

        static ActivityAttribute Attribute(Type t)
        {
            return (ActivityAttribute)t.GetCustomAttributes(typeof(ActivityAttribute), false).FirstOrDefault();
        }

        internal static void StartActivity(Activity caller, Intent intent, int requestCode)
        {
            if (Ended)
                return;
            if (intent.Action == Intent.ActionDial)
            {
                Open(intent.Data.ToString());
                return;
            }
            lock (stack)
            {
                int existing = stack.FindIndex(a => a.GetType() == intent.Component);
                if ((intent.Flags & ActivityFlags.ClearTop) != 0 && existing >= 0)
                    stack.RemoveRange(existing, stack.Count - existing);
            }
            var activity = (Activity)Activator.CreateInstance(intent.Component, true);
            activity.Intent = intent;
            activity.Caller = caller;
            activity.RequestCode = requestCode;
            Activity below = Top;
            lock (stack) stack.Add(activity);
            focused = null;
            if (below != null && Attribute(below.GetType()).NoHistory)
                Finish(below);
            activity.Create();
        }

        /// <summary>
        /// Takes the activity off the stack; if it was started for a result, the activity that
        /// started it gets that result. An empty stack ends the app.
        /// </summary>
        internal static void Finish(Activity activity)
        {
            lock (stack)
            {
                if (!stack.Remove(activity))
                    return;
            }
            if (activity.RequestCode >= 0 && activity.Caller != null && Stack.Contains(activity.Caller))
                activity.Caller.Deliver(activity.RequestCode, activity.ResultCode, activity.ResultData);
            if (Top == null)
            {
                Ended = true;
                Output?.WriteLine("(the app has ended)");
            }
        }

        internal static void ShowToast(string text)
        {
            Toasts.Add(text);
            Output?.WriteLine("toast: " + text);
        }

        static void Open(string target)
        {
            Opened.Add(target);
            Output?.WriteLine("opened: " + target);
        }

        internal static string ResourceName(string kind, int value)
        {
            Type nested = resource.GetNestedType(kind);
            if (nested == null)
                return null;
            return nested.GetFields().Where(f => f.IsLiteral && (int)f.GetValue(null) == value).Select(f => f.Name).FirstOrDefault();
        }

        static int ResourceValue(string kind, string name)
        {
            FieldInfo field = resource.GetNestedType(kind).GetField(name);
            if (field == null)
                throw new InvalidOperationException("The app has no Resource." + kind + "." + name);
            return (int)field.GetValue(null);
        }

        /// <summary>
        /// Inflates the layout file named as any Resource.Layout name that has this value.
        /// </summary>
        internal static View Inflate(Context context, int layout)
        {
            string dir = Path.Combine(AppDirectory, "Resources", "layout");
            // The layout file is found by lowercasing the name of a Resource.Layout field with
            // this value and adding ".axml" under Resources/layout beside the app assembly, rather
            // than read from compiled resources as Android does.
            string file = resource.GetNestedType("Layout").GetFields()
                .Where(f => f.IsLiteral && (int)f.GetValue(null) == layout)
                .Select(f => Path.Combine(dir, f.Name.ToLowerInvariant() + ".axml"))
                .FirstOrDefault(File.Exists);
            if (file == null)
                throw new InvalidOperationException("No layout file for layout 0x" + layout.ToString("x"));
            return Build(context, XDocument.Load(file).Root);
        }

        static View Build(Context context, XElement element)
        {
            // Tags are looked up only as simple class names in Android.Widget or Android.Views,
            // unlike Android's inflater, which also takes fully qualified view class names.
            Type type = typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName)
                ?? typeof(View).Assembly.GetType("Android.Views." + element.Name.LocalName);
            var view = (View)Activator.CreateInstance(type, context);
            // Only id, text, visibility and orientation are read from each element; the stub
            // ignores every other attribute, which Android applies when it inflates a layout.
            string id = (string)element.Attribute(AndroidNs + "id");
            if (id != null)
                view.Id = ResourceValue("Id", id.Substring(id.IndexOf('/') + 1));
            string text = (string)element.Attribute(AndroidNs + "text");
            if (text != null)
                ((TextView)view).Text = text;
            string visibility = (string)element.Attribute(AndroidNs + "visibility");
            if (visibility != null)
                view.Visibility = (ViewStates)Enum.Parse(typeof(ViewStates), visibility, true);
            string orientation = (string)element.Attribute(AndroidNs + "orientation");
            if (orientation != null)
                ((LinearLayout)view).Orientation = (Orientation)Enum.Parse(typeof(Orientation), orientation, true);
            var group = view as ViewGroup;
            foreach (XElement child in element.Elements())
                group.AddView(Build(context, child));
            return view;
        }

        static IEnumerable<View> Shown()
        {
            Activity top = Top;
            return top == null || top.Content == null ? Enumerable.Empty<View>() : top.Content.Tree().Where(v => v.Shown).ToList();
        }

        /// <summary>
        /// A view shown on the top screen, by its id name or, failing that, by its text; which
        /// counts from 0 among the views that share the text.
        /// </summary>
        public static View Find(string idOrText, int which = 0)
        {
            List<View> shown = Shown().ToList();
            View byId = shown.FirstOrDefault(v => v.Id != 0 && ResourceName("Id", v.Id) == idOrText);
            if (byId != null)
                return byId;
            View byText = shown.Where(v => v is TextView && ((TextView)v).Text == idOrText).Skip(which).FirstOrDefault();
            if (byText == null)
                throw new ArgumentException("Nothing on " + Top?.GetType().Name + " is named or reads \"" + idOrText + "\"");
            return byText;
        }

        public static string Text(string id)
        {
            return ((TextView)Find(id)).Text;
        }

        static void Unfocus()
        {
            View was = focused;
            focused = null;
            if (was != null)
                was.SetFocus(false);
        }

        /// <summary>
        /// Types into a field: it takes the focus from the one that had it, then its text changes.
        /// </summary>
        public static void Type(string id, string text)
        {
            var field = (TextView)Find(id);
            Invoke(() =>
            {
                if (focused != field)
                {
                    Unfocus();
                    focused = field;
                    field.SetFocus(true);
                }
                field.Text = text;
            });
        }

        /// <summary>
        /// Taps a view: the focused field loses focus, then the view's Click fires; a text with
        /// no Click that holds a link opens it.
        /// </summary>
        public static void Tap(string idOrText, int which = 0)
        {
            View view = Find(idOrText, which);
            Invoke(() =>
            {
                Unfocus();
                if (!view.Enabled)
                    return;
                var text = view as TextView;
                if (!view.HasClick && text != null && text.Links.Count > 0)
                    Open(text.Links[0]);
                else
                    view.PerformClick();
            });
        }

        public static void Pick(string id, int position)
        {
            var spinner = (Spinner)Find(id);
            if (spinner.Adapter == null || position < 0 || position >= spinner.Adapter.Items.Count)
                throw new ArgumentException(id + " has no item " + position);
            Invoke(() => spinner.Select(position));
        }

        /// <summary>
        /// Sets a date picker's date; month counts from 1 here, as a person reads it.
        /// </summary>
        public static void Date(string id, int year, int month, int day)
        {
            var picker = (DatePicker)Find(id);
            // Android's DatePicker.UpdateDate counts months from 0, so a month of 3 from the
            // caller is passed on as 2.
            Invoke(() => picker.UpdateDate(year, month - 1, day));
        }

        public static void Back()
        {
            Activity top = Top;
            Invoke(() =>
            {
                if (top != null && !top.OnKeyDown(Keycode.Back, new KeyEvent()))
                    Finish(top);
            });
        }

        /// <summary>
        /// Waits until the named screen is on top with nothing left to run; false on time-out or
        /// when the app has ended.
        /// </summary>
        public static bool WaitFor(string activity, int seconds = 20)
        {
            DateTime limit = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < limit && !Ended)
            {
                if (Top?.GetType().Name == activity && Volatile.Read(ref pending) == 0)
                    return true;
                Thread.Sleep(20);
            }
            return false;
        }

        /// <summary>
        /// The top screen as text: its name, then each shown view with its id name (or type), its
        /// text, and [disabled] where so.
        /// </summary>
        public static string Screen()
        {
            Activity top = Top;
            if (top == null)
                return "(no screen)";
            var sb = new StringBuilder("== " + top.GetType().Name + " ==\n");
            foreach (View v in Shown())
            {
                string value;
                if (v is TextView)
                    value = ((TextView)v).Text + (((TextView)v).Links.Count > 0 ? "  <" + ((TextView)v).Links[0] + ">" : "");
                else if (v is Spinner)
                    value = ((Spinner)v).Adapter == null || ((Spinner)v).SelectedItemPosition < 0 ? "" :
                        "[" + ((Spinner)v).SelectedItemPosition + "] " + ((Spinner)v).Adapter.Items[((Spinner)v).SelectedItemPosition] +
                        "  (" + string.Join(" | ", ((Spinner)v).Adapter.Items) + ")";
                else if (v is DatePicker)
                    value = ((DatePicker)v).Year + "-" + (((DatePicker)v).Month + 1) + "-" + ((DatePicker)v).DayOfMonth;
                else if (v is ImageView && v.Id != 0)
                    value = "(image)";
                else
                    continue;
                string name = v.Id != 0 ? ResourceName("Id", v.Id) : v.GetType().Name;
                sb.Append("  " + name + ": " + value + (v.Enabled ? "" : " [disabled]") + "\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// The console: starts the launcher, then reads one command a line and prints the screen
        /// after each, until quit, the end of input or the end of the app.
        /// </summary>
        public static void Run(TextReader input, TextWriter output)
        {
            Output = output;
            Launch();
            output.Write(Screen());
            string line;
            while (!Ended && (line = input.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 2);
                string rest = words.Length > 1 ? words[1] : "";
                try
                {
                    switch (words[0])
                    {
                        case "":
                            continue;
                        case "quit":
                            return;
                        case "type":
                            string[] idText = rest.Split(new[] { ' ' }, 2);
                            Type(idText[0], idText.Length > 1 ? idText[1] : "");
                            break;
                        case "tap":
                            int hash = rest.LastIndexOf(" #", StringComparison.Ordinal);
                            if (hash > 0)
                                Tap(rest.Substring(0, hash), int.Parse(rest.Substring(hash + 2)));
                            else
                                Tap(rest);
                            break;
                        case "pick":
                            string[] idPos = rest.Split(' ');
                            Pick(idPos[0], int.Parse(idPos[1]));
                            break;
                        case "date":
                            string[] idDate = rest.Split(' ');
                            DateTime d = DateTime.Parse(idDate[1], System.Globalization.CultureInfo.InvariantCulture);
                            Date(idDate[0], d.Year, d.Month, d.Day);
                            break;
                        case "back":
                            Back();
                            break;
                        case "offline":
                            Offline = true;
                            break;
                        case "online":
                            Offline = false;
                            break;
                        case "wait":
                            string[] nameTime = rest.Split(' ');
                            if (!WaitFor(nameTime[0], nameTime.Length > 1 ? int.Parse(nameTime[1]) : 20))
                                output.WriteLine("(" + nameTime[0] + " did not come up)");
                            break;
                        case "screen":
                            break;
                        default:
                            output.WriteLine("commands: type ID TEXT | tap ID-OR-TEXT [#N] | pick ID N | date ID YYYY-MM-DD | back | offline | online | wait SCREEN [SECONDS] | screen | quit");
                            continue;
                    }
                }
                catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is IndexOutOfRangeException || ex is InvalidCastException)
                {
                    output.WriteLine("? " + ex.Message);
                    continue;
                }
                output.Write(Screen());
            }
        }
    }
}
