// The stand-in device: one main looper that runs every callback and await continuation of the app,
// the activity stack and its lifecycle, storage in the data folder, the manifest's permissions and
// providers, and what the system and outside apps hold (alarms, notifications, requests, the
// fingerprint sensor). The console that plays the user is in Console.cs.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Provider;

namespace Android.Content
{
    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }
}

namespace Device
{
    // The main thread: callbacks posted to it run one after another on the thread that runs it.
    internal sealed class Looper : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        int operations;

        public override void Post(SendOrPostCallback d, object state) => queue.Add(() => d(state));

        public override void OperationStarted() => Interlocked.Increment(ref operations);

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref operations);
            queue.Add(() => { });
        }

        internal void Add(Action action) => queue.Add(action);

        // Runs until nothing is queued and no async-void operation is pending.
        internal void RunUntilIdle()
        {
            while (true)
            {
                if (!queue.TryTake(out var action))
                {
                    if (Volatile.Read(ref operations) == 0)
                        return;
                    if (!queue.TryTake(out action, TimeSpan.FromSeconds(60)))
                        throw new TimeoutException("The app kept the main thread waiting for a minute.");
                }
                action();
            }
        }
    }

    public static partial class Phone
    {
        static Looper looper;
        internal static readonly List<Activity> Stack = new List<Activity>();
        internal static readonly List<string> Shown = new List<string>();
        internal static readonly List<PendingIntent> Alarms = new List<PendingIntent>();
        internal static readonly HashSet<string> Channels = new HashSet<string>();
        internal static readonly List<Notification> Notifications = new List<Notification>();
        internal static readonly HashSet<string> Granted = new HashSet<string>();
        static HashSet<string> permissions;
        // Each provider's authority and its roots (name, folder) from its FILE_PROVIDER_PATHS xml.
        static Dictionary<string, List<(string Name, string Folder)>> authorities;
        static readonly NotificationManager notificationManager = new NotificationManager();
        static readonly AlarmManager alarmManager = new AlarmManager();
        internal static AndroidX.AppCompat.App.AlertDialog Dialog;
        internal static Android.Widget.PopupMenu Popup;
        internal static (Activity Activity, string[] Permissions, int Code)? PermissionRequest;
        internal static (Activity Activity, int Code, Intent Intent)? ResultRequest;
        static bool finger;

        internal static string DataDir { get; private set; }
        internal static string Package { get; private set; }
        internal static Context AppContext { get; private set; }

        // Starts the app: its storage in dataDir, its resources and manifest, the type registrations of
        // the app's assemblies (those of its folder that the runtime resolves), then its launcher activity.
        static void Start(Assembly app, string dataDir)
        {
            DataDir = Path.GetFullPath(dataDir);
            System.Environment.SetEnvironmentVariable("HOME", DataDir);
            System.Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            Directory.CreateDirectory(Path.Combine(DataDir, "Documents"));
            Directory.CreateDirectory(Path.Combine(DataDir, ".local", "share"));
            Android.Content.Res.Resources.App = app;
            var folder = Path.GetDirectoryName(app.Location);
            var manifest = XElement.Load(Path.Combine(folder, "Properties", "AndroidManifest.xml"));
            var android = Android.Content.Res.Resources.Android;
            Package = (string)manifest.Attribute("package");
            permissions = manifest.Elements("uses-permission").Select(e => (string)e.Attribute(android + "name")).ToHashSet();
            authorities = manifest.Descendants("provider").ToDictionary(e => (string)e.Attribute(android + "authorities"), e => e.Elements("meta-data")
                .SelectMany(m => Android.Content.Res.Resources.Xml(Android.Content.Res.Resources.IdOf((string)m.Attribute(android + "resource"))).Elements("external-files-path"))
                .Select(p => ((string)p.Attribute("name"), Path.Combine(DataDir, "external", (string)p.Attribute("path")))).ToList());
            foreach (var file in ((string)System.AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES")).Split(Path.PathSeparator).Where(f => Path.GetDirectoryName(f) == folder))
                Assembly.Load(AssemblyName.GetAssemblyName(file)).GetType("Java.Interop.__TypeRegistrations")?.GetMethod("RegisterPackages").Invoke(null, null);
            looper = new Looper();
            SynchronizationContext.SetSynchronizationContext(looper);
            AppContext = new Context();
            var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            StartActivity(new Intent(AppContext, launcher), null, -1);
            looper.RunUntilIdle();
        }

        internal static void Post(Action action) => looper.Add(action);

        internal static void Show(string text)
        {
            lock (Shown)
                Shown.Add(text);
        }

        internal static bool TakeFinger()
        {
            bool laid = finger;
            finger = false;
            return laid;
        }

        internal static Java.Lang.Object SystemService(string name) => name switch
        {
            Context.NotificationService => notificationManager,
            Context.AlarmService => alarmManager,
            _ => null
        };

        // external/<type>/ in the data folder, created on first use.
        internal static string External(string type) => Directory.CreateDirectory(Path.Combine(DataDir, "external", type)).FullName;

        // content://authority/<root name>/<path under that root>, as FileProvider names a file.
        internal static Android.Net.Uri ContentUri(string authority, string path)
        {
            if (!authorities.TryGetValue(authority, out var roots))
                throw new ArgumentException("Couldn't find meta-data for provider with authority " + authority);
            foreach (var (name, folder) in roots)
                if (!Path.GetRelativePath(folder, path).StartsWith(".."))
                    return Android.Net.Uri.Parse("content://" + authority + "/" + name + "/" + Path.GetRelativePath(folder, path));
            throw new ArgumentException("Failed to find configured root that contains " + path);
        }

        // The file behind a file:// uri, a content:// uri of the app's provider, or a plain path.
        internal static string PathOf(Android.Net.Uri uri)
        {
            var text = uri.ToString();
            switch (uri.Scheme)
            {
                case "file":
                    return text.Substring("file://".Length);
                case "content":
                    var rest = text.Substring("content://".Length);
                    var parts = rest.Split('/', 3);
                    var root = authorities.GetValueOrDefault(parts[0])?.FirstOrDefault(r => r.Name == parts[1]).Folder
                        ?? throw new FileNotFoundException("No content provider: " + text);
                    return Path.Combine(root, parts[2]);
                default:
                    return text;
            }
        }

        // Only an [Activity] class can be started; an image pick or a camera intent waits for the user.
        internal static void StartActivity(Intent intent, Activity caller, int requestCode)
        {
            if (intent.Component == null)
            {
                if (intent.Action != Intent.ActionGetContent && intent.Action != MediaStore.ActionImageCapture)
                    throw new ActivityNotFoundException("No Activity found to handle Intent { act=" + intent.Action + " }");
                Post(() => ResultRequest = (caller, requestCode, intent));
                return;
            }
            if (!Attribute.IsDefined(intent.Component, typeof(ActivityAttribute)))
                throw new ActivityNotFoundException("Unable to find explicit activity class {" + intent.Component.FullName + "}; have you declared this activity in your AndroidManifest.xml?");
            Post(() => Launch(intent));
        }

        static void Launch(Intent intent)
        {
            if (intent.Flags.HasFlag(ActivityFlags.ClearTask | ActivityFlags.NewTask))
            {
                foreach (var old in Stack.Where(a => a.Resumed).ToList())
                    Stop(old);
                Stack.ForEach(old => old.Destroy());
                Stack.Clear();
            }
            var below = Stack.LastOrDefault();
            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            Stack.Add(activity);
            activity.Create();
            if (!activity.Finishing)
            {
                activity.OnCreateOptionsMenu(activity.OptionsMenu);
                activity.Resumed = true;
                activity.Resume();
            }
            if (below != null && below.Resumed)
                Stop(below);
        }

        static void Stop(Activity activity)
        {
            activity.Resumed = false;
            activity.Stopped = true;
            activity.Stop();
        }

        // Removes and destroys the activity; the one that comes back on top is restarted and resumed.
        internal static void Finish(Activity activity) => Post(() =>
        {
            int index = Stack.IndexOf(activity);
            if (index < 0)
                return;
            Stack.RemoveAt(index);
            var top = Stack.LastOrDefault();
            if (index == Stack.Count && top != null && !top.Resumed)
            {
                if (top.Stopped)
                {
                    top.Stopped = false;
                    top.Restart();
                }
                top.Resumed = true;
                top.Resume();
            }
            if (activity.Resumed)
                Stop(activity);
            activity.Destroy();
        });

        // Asks the user, unless every permission is granted already; a permission the manifest lacks is denied at once.
        internal static void RequestPermissions(Activity activity, string[] wanted, int code) => Post(() =>
        {
            if (wanted.All(Granted.Contains) || !wanted.All(permissions.Contains))
                activity.OnRequestPermissionsResult(code, wanted, wanted.Select(p => Granted.Contains(p) ? Permission.Granted : Permission.Denied).ToArray());
            else
                PermissionRequest = (activity, wanted, code);
        });
    }
}
