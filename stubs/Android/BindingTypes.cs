// Stand-in of the Android system: types that only the search bar's binding (002) names, in signatures of members
// the app never reaches; nothing more than their names.
using Android.Runtime;

namespace Android.Animation
{
    /// <summary>Holds the namespace the binding imports.</summary>
    static class Namespace
    {
    }
}

namespace Android.Views.Animations
{
    /// <summary>Holds the namespace the binding imports.</summary>
    static class Namespace
    {
    }
}

namespace Android.Views
{
    public class ViewTreeObserver : Java.Lang.Object
    {
        public interface IOnGlobalLayoutListener : IJavaObject
        {
        }
    }
}

namespace Android.Support.V7.View.Menu
{
    public class MenuItemImpl : Java.Lang.Object
    {
    }

    public class MenuBuilder : Java.Lang.Object
    {
        public interface ICallback : IJavaObject
        {
        }
    }
}
