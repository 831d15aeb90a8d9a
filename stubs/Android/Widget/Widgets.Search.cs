// Stand-in of the Android system: what the search bar's binding and library need of the android.widget views.
using System;
using Android.Runtime;

namespace Android.Widget
{
    public partial class LinearLayout
    {
        protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public partial class ImageView
    {
        /// <summary>The colour laid over the image (ARGB), set by SetColorFilter; 0 for none.</summary>
        public int ColorFilter { get; private set; }

        public void SetColorFilter(int color) => ColorFilter = color;
    }
}
