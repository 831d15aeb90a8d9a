// Stand-in of the Android system: minimal declarations of issue 3's types that the binding (002) names, so that this
// branch builds on its own. Delete this file when issue 3's stand-in has landed.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    public class Activity : Context
    {
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
    }
}

namespace Android.Content.Res
{
    static class Namespace
    {
    }
}

namespace Android.Support.V4.View
{
    static class Namespace
    {
    }
}

namespace Android.Views
{
    public interface IMenuItem : IJavaObject
    {
    }

    public partial class View
    {
        public virtual void ClearFocus() { }
    }
}

namespace Android.Widget
{
    public class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
    }
}

namespace Android.Support.V7.Widget
{
    public class RecyclerView : Android.Views.ViewGroup
    {
        public RecyclerView(Context context) : base(context) { }

        public abstract class Adapter : Java.Lang.Object
        {
            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public abstract int ItemCount { get; }
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public abstract ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType);
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        }
    }
}
