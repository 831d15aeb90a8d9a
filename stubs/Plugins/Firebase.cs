// Stand-ins of Firebase.Iid and Android.Gms.Common (Firebase and Google Play services bindings), which are not served
// here: the device issues the app one instance-id token and keeps it in its data folder; Play services are available.
using System;
using System.IO;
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
                    File.WriteAllText(file, Guid.NewGuid().ToString("N"));
                return File.ReadAllText(file);
            }
        }
    }

    public class FirebaseInstanceIdService : Android.App.Service
    {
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
    /// <summary>Holds the namespace GalleryFragment imports.</summary>
    static class Namespace
    {
    }
}
