// Stand-in of the Android system: what an app asks of its Context (resources, system services, starting activities,
// preferences). The device (Android.Runtime.Device) does the work.
using System;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Content
{
    public abstract partial class Context
    {
        protected Context() { }
        protected Context(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public const string AlarmService = "alarm";
        public const string NotificationService = "notification";
        public const string TelephonyService = "phone";
        public const string LayoutInflaterService = "layout_inflater";

        public virtual Resources Resources => Device.Resources;
        public virtual AssetManager Assets => Device.Resources.Assets;
        public virtual Context ApplicationContext => Android.App.Application.Context;

        public string GetString(int resId) => Resources.GetString(resId);

        public virtual void StartActivity(Intent intent) => Device.StartActivity(this, intent);

        public virtual Java.Lang.Object GetSystemService(string name) => Device.GetSystemService(this, name);

        /// <summary>
        /// The mode is ignored, and each call opens a new instance that reads the file anew,
        /// whereas Android keeps one shared instance per name, so a commit through one instance
        /// here is not seen by another already opened.
        /// </summary>
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Open(name);
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper() { }
        protected ContextWrapper(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public enum FileCreationMode
    {
        Private = 0,
        WorldReadable = 1,
        WorldWriteable = 2,
        Append = 32768,
    }

    [Flags]
    public enum ActivityFlags
    {
        NewTask = 0x10000000,
        SingleTop = 0x20000000,
        ClearTop = 0x04000000,
        NoHistory = 0x40000000,
    }

    /// <summary>A request to start an activity or to deliver a broadcast: the component's class and its extras.</summary>
    public class Intent : Java.Lang.Object
    {
        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(Context packageContext, Type type) { Component = type; }

        public string Action { get; set; }
        public Type Component { get; set; }
        public ActivityFlags Flags { get; set; }
        /// <summary>
        /// Extras is never null here, even with nothing put, whereas Android's Extras is null until
        /// an extra is added.
        /// </summary>
        public Android.OS.Bundle Extras { get; } = new Android.OS.Bundle();

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent PutExtra(string name, string value) { Extras.Put(name, value); return this; }
        public Intent PutExtra(string name, int value) { Extras.Put(name, value); return this; }
        public Intent PutExtra(string name, long value) { Extras.Put(name, value); return this; }
        public Intent PutExtra(string name, bool value) { Extras.Put(name, value); return this; }
        public string GetStringExtra(string name) => Extras.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => Extras.GetInt(name, defaultValue);
        public long GetLongExtra(string name, long defaultValue) => Extras.Get(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => Extras.GetBoolean(name, defaultValue);
        public bool HasExtra(string name) => Extras.ContainsKey(name);
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
        SingleTask = 2,
        SingleInstance = 3,
    }

    [Flags]
    public enum ConfigChanges
    {
        Keyboard = 16,
        KeyboardHidden = 32,
        Orientation = 128,
        ScreenSize = 1024,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
        FullUser = 13,
    }
}
