// The stand-in's host: one UI thread that plays the phone for the app. It keeps the activity stack,
// runs work that Android does later from one queue (waiting for the app's async work to come back to
// it), resolves the app's resources through its Resource class, and takes the device's commands (see
// README), printing the screen after each.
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
using FortySevenDeg.SwipeListView;
using RadiusNetworks.IBeaconAndroid;

namespace StandIn
{
    public class Phone
    {
        readonly Assembly app;
        readonly Type resource;
        readonly List<Activity> stack = new List<Activity>();
        readonly BlockingCollection<Action> later = new BlockingCollection<Action>();
        readonly List<string> log = new List<string>();
        readonly int uiThread = Environment.CurrentManagedThreadId;
        readonly UiContext context;
        int working;

        public Phone(Assembly app)
        {
            Current = this;
            this.app = app;
            context = new UiContext(this);
            resource = app.GetTypes().First(t => t.Name == "Resource" && !t.IsNested);
            foreach (var file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", "values"), "*.xml"))
            {
                var values = XElement.Load(file);
                foreach (var s in values.Elements("string"))
                    Strings[(string)s.Attribute("name")] = s.Value;
                foreach (var a in values.Elements("string-array"))
                    Arrays[(string)a.Attribute("name")] = a.Elements("item").Select(item => item.Value).ToList();
            }
        }

        public static Phone Current { get; private set; }
        public static XDocument Manifest { get; } = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "AndroidManifest.xml"));
        public static string DataFolder => Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);

        public bool Network { get; set; } = true;
        public Activity Top => stack.LastOrDefault();
        internal Dictionary<string, string> Strings { get; } = new Dictionary<string, string>();
        internal Dictionary<string, List<string>> Arrays { get; } = new Dictionary<string, List<string>>();
        internal System.Threading.Tasks.TaskCompletionSource<ZXing.Result> Scan { get; set; }
        internal IBeaconManager Beacons { get; set; }

        public string Name(string kind, int id) =>
            resource.GetNestedType(kind).GetFields().First(f => f.IsLiteral && (int)f.GetRawConstantValue() == id).Name;

        public int Id(string name) => (int)resource.GetNestedType("Id").GetField(name).GetRawConstantValue();

        public void Log(string line) => log.Add(line);

        public void Post(Action action) => later.Add(action);

        internal bool OnUiThread => Environment.CurrentManagedThreadId == uiThread;

        public void RunOnUiThread(Action action)
        {
            if (OnUiThread)
                action();
            else
                Post(action);
        }

        // Starts the activity marked MainLauncher = true.
        public string Start() => Run(() => Open(app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)));

        public string Do(string line)
        {
            var words = line.Trim().Split(' ', 2);
            var rest = words.Length > 1 ? words[1] : "";
            var args = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            return Run(() =>
            {
                switch (words[0])
                {
                    case "screen": break;
                    case "type": ((TextView)Visible(args[0])).Text = rest.Length > args[0].Length ? rest.Substring(args[0].Length + 1) : ""; break;
                    case "tap": Visible(args[0]).PerformClick(); break;
                    case "select": ((Spinner)Visible(args[0])).SetSelection(int.Parse(args[1])); break;
                    case "row": Row(args[0], int.Parse(args[1])); break;
                    case "press": Press(rest); break;
                    case "back": Back(); break;
                    case "network": Network = rest == "on"; break;
                    case "beacon": Beacons?.See(int.Parse(args[0]), int.Parse(args[1]), int.Parse(args[2]), Enum.Parse<ProximityType>(args[3], true)); break;
                    case "scan": TakeScan(new ZXing.Result(rest, null, null, ZXing.BarcodeFormat.All_1D)); break;
                    default: Log("unknown command: " + line); break;
                }
            });
        }

        string Run(Action action)
        {
            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(context);
            try
            {
                action();
                // The app's async work under way comes back through the queue; the camera waits for the user.
                while (later.TryTake(out var next, Volatile.Read(ref working) > 0 && Scan == null ? Timeout.Infinite : 0))
                    next();
            }
            catch (Exception e)
            {
                // An exception from the app is logged and the device carries on. On Android, an
                // unhandled exception on the UI thread ends the app's process.
                Log("error: " + (e.InnerException ?? e).Message);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            return Screen();
        }

        internal void StartActivity(Intent intent)
        {
            if (intent.Component != null)
                Post(() => Open(intent.Component));
            else
                Log("intent: " + string.Join(" ", new[] { intent.Action, intent.Data?.ToString(), intent.Type }.Concat(intent.Extras).Where(part => part != null)));
        }

        /// <summary>
        /// Each start makes and pushes a new instance and skips OnStart and OnStop. LaunchMode is
        /// not read, whereas Android brings a SingleTask activity that is already in the task to
        /// the front instead.
        /// </summary>
        void Open(Type type)
        {
            var below = Top;
            var activity = (Activity)Activator.CreateInstance(type);
            Pause(below);
            stack.Add(activity);
            activity.OnCreate(null);
            if (Top == activity)
            {
                activity.OnResume();
                activity.Resumed = true;
            }
            if (below?.GetType().GetCustomAttribute<ActivityAttribute>().NoHistory == true)
                Close(below);
        }

        internal void Close(Activity activity)
        {
            if (!stack.Contains(activity))
                return;
            var wasTop = activity == Top;
            Pause(activity);
            stack.Remove(activity);
            activity.OnDestroy();
            if (wasTop && Top != null && !Top.Resumed)
            {
                Top.OnResume();
                Top.Resumed = true;
            }
        }

        static void Pause(Activity activity)
        {
            if (activity?.Resumed != true)
                return;
            activity.Resumed = false;
            activity.OnPause();
        }

        // A view the user can see on the current activity; an open dialog keeps the screen below from taps.
        View Visible(string id)
        {
            if (Top.Dialogs.Count > 0)
                throw new InvalidOperationException("a dialog is open: press one of its buttons");
            var view = Views(Top.Content).FirstOrDefault(v => v.Id != 0 && Name("Id", v.Id) == id);
            return view ?? throw new InvalidOperationException("no visible view " + id);
        }

        static IEnumerable<View> Views(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                yield break;
            yield return view;
            foreach (var child in (view as ViewGroup)?.Children ?? new List<View>())
                foreach (var inner in Views(child))
                    yield return inner;
        }

        void Row(string id, int position)
        {
            var list = (SwipeListView)Visible(id);
            list.Rows[position].PerformClick();
        }

        void Press(string label)
        {
            var dialog = Top.Dialogs.Last();
            var button = dialog.Buttons.First(b => b.Label == label);
            dialog.Dismiss();
            button.Handler(dialog, new DialogClickEventArgs());
        }

        // The back key: it closes the camera, else a dialog, else goes to the activity.
        void Back()
        {
            if (Scan != null)
                TakeScan(null);
            else if (Top.Dialogs.Count > 0)
                Top.Dialogs.Last().Dismiss();
            else
                Top.OnKeyDown(Keycode.Back, new KeyEvent());
        }

        void TakeScan(ZXing.Result result)
        {
            var scan = Scan ?? throw new InvalidOperationException("the camera is not open");
            Scan = null;
            scan.SetResult(result);
        }

        public string Screen()
        {
            var screen = new StringBuilder();
            if (Top == null)
                screen.AppendLine("(no activity: the app is closed)");
            else
            {
                screen.AppendLine("[" + Top.GetType().Name + "]");
                foreach (var view in Views(Top.Content))
                {
                    var line = Describe(view);
                    if (line != null)
                        screen.AppendLine("  " + line);
                    if (view is SwipeListView list)
                    {
                        var rows = list.LayOut();
                        for (var i = 0; i < rows.Count; i++)
                            screen.AppendLine($"    row {i}: " + string.Join(" | ", Views(rows[i]).Select(Describe).Where(d => d != null)));
                    }
                }
                foreach (var dialog in Top.Dialogs)
                    screen.AppendLine($"dialog \"{dialog.Title}\": {dialog.Message.Replace("\n", " / ")} " + string.Concat(dialog.Buttons.Select(b => $"[{b.Label}]")));
            }
            if (Scan != null)
                screen.AppendLine("camera: waiting for a barcode (scan CODE, or back)");
            log.ForEach(line => screen.AppendLine(line));
            log.Clear();
            return screen.ToString();
        }

        string Describe(View view)
        {
            var shown = view.Show();
            if (view.Id == 0 && shown == null)
                return null;
            var line = (view.Id == 0 ? "" : Name("Id", view.Id) + " ") + view.GetType().Name;
            return shown == null ? line : line + ": " + shown.Replace("\n", " / ");
        }

        // Continuations of the app's awaits come back to the UI thread through the queue; an async void
        // method of the app's counts as work under way until it ends.
        sealed class UiContext : SynchronizationContext
        {
            readonly Phone phone;

            public UiContext(Phone phone) { this.phone = phone; }

            public override void Post(SendOrPostCallback d, object state) => phone.Post(() => d(state));

            public override void OperationStarted() => Interlocked.Increment(ref phone.working);

            public override void OperationCompleted() => Interlocked.Decrement(ref phone.working);
        }
    }
}
