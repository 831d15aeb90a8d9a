using System;
using Android.App;
using Android.Runtime;

namespace CynoTro.Droid
{
    /// <summary>
    /// The app's process: App.Initialize() makes the shared view models and registers the data store
    /// before any screen reads them.
    /// </summary>
    [Application]
    public class MainApplication : Application
    {
        public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            App.Initialize();
        }
    }
}
