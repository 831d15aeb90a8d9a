// Stand-in of the Android system: android.app.Fragment, the platform's own fragment (the app's screens use the
// support library's; this one is only subclassed).
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Fragment : Java.Lang.Object
    {
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
    }
}
