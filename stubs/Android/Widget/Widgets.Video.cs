// Stand-in of the Android system: android.widget.VideoView and MediaController. Nothing plays here: the video view
// holds the address of its video and the controller given to it.
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class VideoView : View
    {
        public VideoView(Context context) : base(context) { }
        public VideoView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Android.Net.Uri VideoUri { get; private set; }
        public MediaController MediaController { get; private set; }

        public void SetVideoURI(Android.Net.Uri uri) => VideoUri = uri;
        public void SetMediaController(MediaController controller) => MediaController = controller;
    }

    public class MediaController : FrameLayout
    {
        public MediaController(Context context) : base(context) { }
        public MediaController(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
