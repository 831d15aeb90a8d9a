// Stand-in of the Android system: android.app.Activity and Application, and the attributes Xamarin turns into the
// manifest. The device (Android.Runtime.Device) creates activities, keeps their stack and runs their lifecycle.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    /// <summary>The app's process-wide context; the device makes the app's [Application] class, if it has one, when
    /// the app is installed, and calls its OnCreate before any activity starts.</summary>
    public class Application : ContextWrapper
    {
        public Application() { }
        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The app's context, the one every screen and receiver shares.</summary>
        public static Context Context => Device.Application;

        public virtual void OnCreate() { }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
    }

    public partial class Activity : ContextWrapper
    {
        /// <summary>android.R.id.content: the frame an activity's content view goes in.</summary>
        public const int ContentId = 0x01020002;

        public Activity()
        {
            ContentFrame = new FrameLayout(this) { Id = ContentId };
        }

        public Intent Intent { get; set; }
        string title;

        public string Title
        {
            get => title;
            set { title = value; OnTitleChanged(value); }
        }

        protected virtual void OnTitleChanged(string title) { }
        public bool IsFinishing { get; internal set; }
        public Application Application => (Application)Android.App.Application.Context;
        public LayoutInflater LayoutInflater => new LayoutInflater(this);

        /// <summary>Where the lifecycle has got to: created, started, resumed; back down to destroyed.</summary>
        public ActivityState State { get; private set; }

        /// <summary>The window's content frame, holding the content view.</summary>
        public FrameLayout ContentFrame { get; }

        protected virtual void OnCreate(Bundle savedInstanceState) => State = ActivityState.Created;
        protected virtual void OnStart() => State = ActivityState.Started;
        protected virtual void OnRestart() { }
        protected virtual void OnResume() => State = ActivityState.Resumed;
        protected virtual void OnPause() => State = ActivityState.Started;
        protected virtual void OnStop() => State = ActivityState.Created;
        protected virtual void OnDestroy() => State = ActivityState.Destroyed;

        internal void PerformCreate(Bundle state) => OnCreate(state);
        internal void PerformStart() => OnStart();
        internal void PerformRestart() => OnRestart();
        internal void PerformResume() => OnResume();
        internal void PerformPause() => OnPause();
        internal void PerformStop() => OnStop();
        internal void PerformDestroy() => OnDestroy();

        /// <summary>A key press. As Android's, Back is tracked here and its release (OnKeyUp) goes back, so an override
        /// that neither calls this nor goes back itself keeps the activity.</summary>
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back)
                return false;
            e.StartTracking();
            return true;
        }

        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            if (keyCode != Keycode.Back || !e.IsTracking)
                return false;
            OnBackPressed();
            return true;
        }

        public virtual void OnBackPressed() => Finish();

        public virtual void SetContentView(int layoutResID)
        {
            ContentFrame.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, ContentFrame, true);
        }

        public virtual void SetContentView(View view)
        {
            ContentFrame.RemoveAllViews();
            ContentFrame.AddView(view);
        }

        public T FindViewById<T>(int id) where T : View => ContentFrame.FindViewById<T>(id);
        public View FindViewById(int id) => ContentFrame.FindViewById(id);

        public virtual void Finish() => Device.Finish(this);

        /// <summary>Runs the action now when on the main thread, else posts it there.</summary>
        public void RunOnUiThread(Action action)
        {
            if (Device.IsMainThread)
                action();
            else
                Device.Post(action);
        }
    }

    public enum ActivityState
    {
        Initializing,
        Created,
        Started,
        Resumed,
        Destroyed,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public Type ParentActivity { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) { Name = name; }
        public string Name { get; }
        public string Value { get; set; }
        public string Resource { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public string Name { get; set; }
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
        public string[] Categories { get; set; }
    }

    public class Service : ContextWrapper
    {
    }
}

namespace Android.Content
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Name { get; set; }
    }
}
