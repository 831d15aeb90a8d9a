// Stand-ins of Firebase.Iid and Android.Gms.Common (Firebase and Google Play services bindings), which are not served
// here: the device issues the app one instance-id token and keeps it in its data folder, and on issuing it sends the
// INSTANCE_ID_EVENT to the app's service that filters for it; Play services are available.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Runtime;

namespace Firebase.Iid
{
    public class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        public string Token
        {
            get
            {
                var file = Path.Combine(Device.DataDir, "firebase-iid");
                if (!File.Exists(file))
                {
                    File.WriteAllText(file, Guid.NewGuid().ToString("N"));
                    Device.Post(SendInstanceIdEvent);
                }
                return File.ReadAllText(file);
            }
        }

        /// <summary>Starts the app's services declared for the event (as the manifest's intent filter routes it).</summary>
        static void SendInstanceIdEvent()
        {
            foreach (var type in Device.App?.GetTypes() ?? new Type[0])
                if (typeof(FirebaseInstanceIdService).IsAssignableFrom(type) && type.GetCustomAttribute<ServiceAttribute>() != null
                    && type.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(FirebaseInstanceIdService.InstanceIdEvent)))
                    ((FirebaseInstanceIdService)Activator.CreateInstance(type)).OnTokenRefresh();
        }
    }

    public class FirebaseInstanceIdService : Android.App.Service
    {
        internal const string InstanceIdEvent = "com.google.firebase.INSTANCE_ID_EVENT";

        public virtual void OnTokenRefresh() { }
    }
}

namespace Android.Gms.Common
{
    public static class ConnectionResult
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;
    }

    public class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
        public bool IsUserResolvableError(int errorCode) => errorCode != ConnectionResult.Success;
    }
}

namespace Android.Gms.Common.Apis
{
}
