// Stand-in of the Android support library v7 and design library: RecyclerView (every row is made and bound by its
// adapter after a change, one layout pass per main-thread message), CardView, Toolbar, AppCompatActivity and its
// action bar, FloatingActionButton.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.Widget
{
    using View = Android.Views.View;

    public class RecyclerView : ViewGroup
    {
        readonly List<ViewHolder> holders = new List<ViewHolder>();
        readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
        Adapter adapter;

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool HasFixedSize { get; set; }
        public LayoutManager GetLayoutManager() => layoutManager;
        LayoutManager layoutManager;

        public void SetLayoutManager(LayoutManager layout) => layoutManager = layout;
        public Adapter GetAdapter() => adapter;

        public void SetAdapter(Adapter adapter)
        {
            if (this.adapter != null)
                this.adapter.Observers.Remove(this);
            this.adapter = adapter;
            holders.Clear();
            RemoveAllViews();
            adapter?.Observers.Add(this);
            RequestLayout();
        }

        public void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);

        /// <summary>All rows are laid out; the list cannot scroll further.</summary>
        public bool CanScrollVertically(int direction) => false;

        /// <summary>The rows as bound, in order.</summary>
        public IReadOnlyList<ViewHolder> Rows => holders;

        protected override void LayoutChildren()
        {
            if (adapter == null)
                return;
            // Lays out every row even without a layout manager. The library's RecyclerView skips
            // layout until one is set, and then binds only the rows in view.
            int count = adapter.ItemCount;
            while (holders.Count > count)
            {
                var last = holders[holders.Count - 1];
                holders.RemoveAt(holders.Count - 1);
                RemoveView(last.ItemView);
                last.AdapterPosition = -1;
            }
            for (int position = 0; position < count; position++)
            {
                if (position == holders.Count)
                {
                    var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(position));
                    holders.Add(holder);
                    AddView(holder.ItemView);
                }
                // A holder is reused by position whatever its view type, so a row whose
                // GetItemViewType changes keeps its old view, unlike the library, which recycles
                // by view type.
                holders[position].AdapterPosition = position;
                adapter.OnBindViewHolder(holders[position], position);
            }
            foreach (var listener in scrollListeners)
                listener.OnScrolled(this, 0, 0);
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Observers = new List<RecyclerView>();

            protected Adapter() { }
            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;

            public void NotifyDataSetChanged() => Observers.ForEach(o => o.RequestLayout());
            /// <summary>
            /// Each item notification rebinds every row, as NotifyDataSetChanged does; the library
            /// updates only the affected rows.
            /// </summary>
            public void NotifyItemChanged(int position) => NotifyDataSetChanged();
            public void NotifyItemInserted(int position) => NotifyDataSetChanged();
            public void NotifyItemRemoved(int position) => NotifyDataSetChanged();
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) { ItemView = itemView; }
            protected ViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public View ItemView { get; }
            public int AdapterPosition { get; internal set; } = -1;
            /// <summary>
            /// Always equal to AdapterPosition here; in the library the two can differ while
            /// adapter updates are pending.
            /// </summary>
            public int LayoutPosition => AdapterPosition;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
        }

        public abstract class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0;
        public const int Vertical = 1;

        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }

        public LinearLayoutManager(Context context, int orientation, bool reverseLayout)
        {
            Orientation = orientation;
            ReverseLayout = reverseLayout;
        }

        public int Orientation { get; }
        public bool ReverseLayout { get; }
    }

    public class GridLayoutManager : LinearLayoutManager
    {
        public GridLayoutManager(Context context, int spanCount) : base(context) { SpanCount = spanCount; }

        public int SpanCount { get; }
        /// <summary>
        /// Null until SetSpanSizeLookup is called, where the library starts with a default lookup
        /// that gives each item one span.
        /// </summary>
        public SpanSizeLookup GetSpanSizeLookup() => lookup;
        public void SetSpanSizeLookup(SpanSizeLookup spanSizeLookup) => lookup = spanSizeLookup;
        SpanSizeLookup lookup;

        public abstract class SpanSizeLookup : Java.Lang.Object
        {
            public abstract int GetSpanSize(int position);
        }
    }

    public class CardView : FrameLayout
    {
        public CardView(Context context) : base(context) { }
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int CardBackgroundColor { get; private set; } = Color.White;
        public void SetCardBackgroundColor(Color color) => CardBackgroundColor = color;
        public void SetCardBackgroundColor(int color) => CardBackgroundColor = color;
    }

    public partial class Toolbar : ViewGroup
    {
        public Toolbar(Context context) : base(context) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Title { get; set; }
    }
}

namespace Android.Support.V7.App
{
    public class ActionBar : Java.Lang.Object
    {
        readonly Android.Support.V7.Widget.Toolbar toolbar;

        internal ActionBar(Android.Support.V7.Widget.Toolbar toolbar) { this.toolbar = toolbar; }

        public string Title { get => toolbar.Title; set => toolbar.Title = value; }
        public int HomeAsUpIndicator { get; private set; }
        public bool DisplayHomeAsUp { get; private set; }

        public void SetHomeAsUpIndicator(int resId) => HomeAsUpIndicator = resId;
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => DisplayHomeAsUp = showHomeAsUp;
    }

    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        /// <summary>Makes the toolbar the activity's action bar, showing the activity's title.</summary>
        public void SetSupportActionBar(Android.Support.V7.Widget.Toolbar toolbar)
        {
            SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
            if (toolbar != null && toolbar.Title == null)
                toolbar.Title = Title;
            if (toolbar != null)
                Device.Post(() => toolbar.ShowOptionsMenu(this));
        }

        protected override void OnTitleChanged(string title)
        {
            if (SupportActionBar != null)
                SupportActionBar.Title = title;
        }
    }
}

namespace Android.Support.Design.Widget
{
    public class FloatingActionButton : ImageButton
    {
        public FloatingActionButton(Context context) : base(context) { }
        public FloatingActionButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
