// Stand-in of the Android system: the device's activity manager and system services. It loads the app assembly,
// starts activities by their class (the launcher's, one named, or a plain host for a fragment), keeps the back
// stack and runs each activity's lifecycle on the main thread; the data folder is the app's home.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.Res;

namespace Android.Runtime
{
    public static partial class Device
    {
        static readonly List<Activity> stack = new List<Activity>();
        static Resources resources;
        static string dataDir;
        static AlarmManager alarmManager;

        /// <summary>The app installed on the device.</summary>
        public static Assembly App { get; private set; }

        public static Resources Resources => resources ?? (resources = new Resources(App));

        /// <summary>The app's Application object (Application.Context).</summary>
        public static Application Application { get; private set; } = new Application();

        /// <summary>Installs the app and starts its process: its resources and activities are the ones the device
        /// uses, and its [Application] class, if any, is made and told OnCreate.</summary>
        public static void Install(Assembly app)
        {
            if (App == app)
                return;
            App = app;
            resources = new Resources(app);
            Directory.CreateDirectory(DataDir);
            var type = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ApplicationAttribute>() != null && typeof(Application).IsAssignableFrom(t));
            if (type == null)
                return;
            var ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(IntPtr), typeof(JniHandleOwnership) }, null);
            Application = (Application)(ctor != null ? ctor.Invoke(new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }) : Activator.CreateInstance(type));
            Run(() => Application.OnCreate());
        }

        /// <summary>The app's data folder, also its home (SQLite files go to its Documents folder, preferences to
        /// shared_prefs). A fresh temporary folder unless set.</summary>
        public static string DataDir
        {
            get
            {
                if (dataDir == null)
                    DataDir = Path.Combine(Path.GetTempPath(), "cynotro-device-" + Guid.NewGuid().ToString("N"));
                return dataDir;
            }
            set
            {
                dataDir = Path.GetFullPath(value);
                Directory.CreateDirectory(Path.Combine(dataDir, "Documents"));
                Directory.CreateDirectory(Path.Combine(dataDir, "shared_prefs"));
                Environment.SetEnvironmentVariable("HOME", dataDir);
            }
        }

        /// <summary>A device setting: the phone's id that TelephonyManager reports.</summary>
        public static string DeviceId { get; set; } = "358240051111110";

        /// <summary>The activities, bottom first; the last one is on the screen.</summary>
        public static IReadOnlyList<Activity> Activities => stack.ToList();

        public static Activity Top => stack.LastOrDefault();

        /// <summary>The dialogs shown, newest last.</summary>
        public static readonly List<Dialog> Dialogs = new List<Dialog>();

        internal static Java.Lang.Object GetSystemService(Context context, string name)
        {
            switch (name)
            {
                case Context.AlarmService: return alarmManager ?? (alarmManager = new AlarmManager());
                case Context.NotificationService: return NotificationManager.FromContext(context);
                case Context.TelephonyService: return new Android.Telephony.TelephonyManager(DeviceId);
                default: return null;
            }
        }

        /// <summary>Starts the app's launcher activity (the one with MainLauncher = true).</summary>
        public static Activity Launch(Assembly app)
        {
            Install(app);
            var launcher = app.GetTypes().FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("The app has no launcher activity.");
            return Start(launcher);
        }

        /// <summary>Starts an activity of the app by class name (full or short), as `am start` does.</summary>
        public static Activity Start(string className, Assembly app = null)
        {
            if (app != null)
                Install(app);
            var type = App.GetTypes().FirstOrDefault(t => (t.FullName == className || t.Name == className) && typeof(Activity).IsAssignableFrom(t))
                ?? throw new InvalidOperationException("No activity " + className);
            return Start(type);
        }

        public static T Launch<T>() where T : Activity => (T)Start(typeof(T));

        /// <summary>Starts the activity of the intent and waits until it is on the screen and idle.</summary>
        public static Activity Start(Type activity, Intent intent = null)
        {
            if (App == null && activity.Assembly != typeof(Device).Assembly)
                Install(activity.Assembly);
            intent = intent ?? new Intent(Android.App.Application.Context, activity);
            var started = Run(() => Create(intent));
            Idle();
            return started;
        }

        /// <summary>Shows a fragment in a plain activity of the device, as a test harness would.</summary>
        public static T Host<T>(T fragment) where T : Android.Support.V4.App.Fragment
        {
            if (App == null)
                Install(fragment.GetType().Assembly);
            var host = (FragmentHost)Start(typeof(FragmentHost));
            host.Title = fragment.GetType().Name;
            Run(() => host.SupportFragmentManager.BeginTransaction().Add(FragmentHost.ContainerId, fragment).CommitNow());
            Idle();
            return fragment;
        }

        internal static void StartActivity(Context from, Intent intent)
        {
            if (intent.Component == null || !typeof(Activity).IsAssignableFrom(intent.Component))
                throw new ActivityNotFoundException("No Activity found to handle " + intent.Action);
            Post(() => Create(intent));
        }

        static Activity Create(Intent intent)
        {
            var type = intent.Component;
            var attribute = type.GetCustomAttribute<ActivityAttribute>();
            if ((intent.Flags & ActivityFlags.ClearTop) != 0)
            {
                var existing = stack.FindLastIndex(a => a.GetType() == type);
                if (existing >= 0)
                    foreach (var above in stack.Skip(existing + 1).Reverse().ToList())
                        Destroy(above);
            }
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            activity.Title = attribute?.Label == null ? type.Name : Resources.ResolveText(attribute.Label);
            var previous = Top;
            previous?.PerformPause();
            stack.Add(activity);
            activity.PerformCreate(null);
            activity.PerformStart();
            activity.PerformResume();
            previous?.PerformStop();
            return activity;
        }

        internal static void Finish(Activity activity)
        {
            if (activity.IsFinishing)
                return;
            activity.IsFinishing = true;
            Post(() =>
            {
                var wasTop = activity == Top;
                if (wasTop)
                    activity.PerformPause();
                stack.Remove(activity);
                Dialogs.RemoveAll(d => d.Context == activity);
                if (wasTop && Top != null)
                {
                    Top.PerformRestart();
                    Top.PerformStart();
                    Top.PerformResume();
                }
                if (wasTop)
                    activity.PerformStop();
                activity.PerformDestroy();
            });
        }

        static void Destroy(Activity activity)
        {
            stack.Remove(activity);
            if (activity.State == ActivityState.Resumed)
                activity.PerformPause();
            if (activity.State == ActivityState.Started)
                activity.PerformStop();
            activity.PerformDestroy();
        }

        /// <summary>Closes every activity and dialog (the app is stopped).</summary>
        public static void Reset() => Run(() =>
        {
            foreach (var activity in stack.AsEnumerable().Reverse().ToList())
                Destroy(activity);
            Dialogs.Clear();
        });

        /// <summary>The device's own activity for a hosted fragment: a frame to hold it.</summary>
        public class FragmentHost : Android.Support.V7.App.AppCompatActivity
        {
            public const int ContainerId = 0x01020003;

            protected override void OnCreate(Android.OS.Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                SetContentView(new Android.Widget.FrameLayout(this) { Id = ContainerId });
            }
        }
    }
}

namespace Android.Content
{
    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }
}

namespace Android.Telephony
{
    public class TelephonyManager : Java.Lang.Object
    {
        internal TelephonyManager(string deviceId) { DeviceId = deviceId; }

        public string DeviceId { get; }
    }
}
