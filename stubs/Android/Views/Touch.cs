// Stand-in of the Android system: the touch types of android.view (View.IOnTouchListener, MotionEvent,
// GestureDetector) that the screens name; the device's touch screen taps and swipes views directly, so no motion
// event is ever made.
using Android.Runtime;

namespace Android.Views
{
    public partial class View
    {
        public interface IOnTouchListener : IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        MotionEvent() { }
    }

    public class GestureDetector : Java.Lang.Object
    {
    }
}
