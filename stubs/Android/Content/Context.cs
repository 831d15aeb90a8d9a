// Stand-in of the Android system: android.content.Context, what the app's screens and services run in.
namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
    }
}
