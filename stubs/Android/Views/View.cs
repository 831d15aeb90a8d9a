// Stand-in of the Android system: android.view.View and ViewGroup. Views are plain objects holding their
// state; nothing is drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public partial class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        /// <summary>
        /// The attribute set is ignored here, unlike Android, whose View constructor reads its
        /// attributes; the inflater sets the few it keeps afterwards.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context) { }
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Context Context { get; private set; }
        public int Id { get; set; } = -1;
        public ViewStates Visibility { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public ViewGroup Parent { get; internal set; }

        public event EventHandler Click;

        /// <summary>A tap on the view, as the touch screen delivers it.</summary>
        public virtual bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public T FindViewById<T>(int id) where T : View => Find(id) as T;

        public View FindViewById(int id) => Find(id);

        /// <summary>
        /// An id of -1 matches any view still holding the default id here, where Android's
        /// FindViewById gives null for -1 (NO_ID).
        /// </summary>
        protected internal virtual View Find(int id) => Id == id ? this : null;
    }

    public partial class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        bool layoutRequested;

        public int ChildCount => children.Count;

        /// <summary>Asks for a layout pass on the main thread (one, however many changes come first).</summary>
        public void RequestLayout()
        {
            if (layoutRequested)
                return;
            layoutRequested = true;
            Device.Post(() =>
            {
                layoutRequested = false;
                LayoutChildren();
            });
        }

        /// <summary>Makes or rebinds the rows of a list from its adapter.</summary>
        protected virtual void LayoutChildren()
        {
        }
        public View GetChildAt(int index) => children[index];

        public virtual void AddView(View child)
        {
            child.Parent = this;
            children.Add(child);
        }

        public virtual void RemoveView(View child)
        {
            children.Remove(child);
            child.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in children)
                child.Parent = null;
            children.Clear();
        }

        protected internal override View Find(int id)
        {
            if (Id == id)
                return this;
            foreach (var child in children)
            {
                var found = child.Find(id);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet : IJavaObject
    {
    }
}
