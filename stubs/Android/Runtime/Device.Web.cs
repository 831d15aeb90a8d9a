// Stand-in of the Android system: the touch screen on a web page: a tap on a link of the page a web view shows.
using Android.Webkit;

namespace Android.Runtime
{
    public static partial class Device
    {
        /// <summary>Taps the link with this text on the page of the web view with this id, and waits for the load.</summary>
        public static void TapLink(string id, string text) => Act(Find(id), v => ((WebView)v).TapLink(text));
    }
}
