// Stand-in of the Android system: android.widget.ListView and its adapters (BaseAdapter, ArrayAdapter with its own
// filter). A list view holds one row view a row, made by its adapter after a change, one layout pass per main-thread
// message; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action Changed;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public virtual long GetItemId(int position) => position;
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    /// <summary>A list of rows: every row view is made (or rebound, reusing the view it had) by the adapter.</summary>
    public class ListView : AdapterView
    {
        BaseAdapter adapter;

        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public BaseAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null)
                    adapter.Changed -= RequestLayout;
                adapter = value;
                RemoveAllViews();
                if (adapter != null)
                    adapter.Changed += RequestLayout;
                RequestLayout();
            }
        }

        protected override void LayoutChildren()
        {
            var count = adapter?.Count ?? 0;
            var rows = Enumerable.Range(0, ChildCount).Select(GetChildAt).ToList();
            RemoveAllViews();
            for (int position = 0; position < count; position++)
                AddView(adapter.GetView(position, position < rows.Count ? rows[position] : null, this));
        }
    }

    /// <summary>Rows of text from a list of objects, each row the layout given (a TextView) showing an object's
    /// ToString(). Its filter keeps the objects whose text, or a word of it, starts with the query, ignoring case.</summary>
    public class ArrayAdapter : BaseAdapter, IFilterable
    {
        readonly Context context;
        readonly int resource;
        readonly List<object> all;
        List<object> shown;
        Filter filter;

        public ArrayAdapter(Context context, int resource, IList objects)
        {
            this.context = context;
            this.resource = resource;
            all = objects.Cast<object>().ToList();
            shown = all;
        }

        public override int Count => shown.Count;

        public override Java.Lang.Object GetItem(int position) => new Java.Lang.String(shown[position].ToString());

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(context).Inflate(resource, parent, false);
            var text = view as TextView ?? throw new InvalidOperationException("ArrayAdapter requires the resource ID to be a TextView");
            text.Text = shown[position].ToString();
            return view;
        }

        public Filter Filter => filter ?? (filter = new ArrayFilter(this));

        class ArrayFilter : Filter
        {
            readonly ArrayAdapter adapter;

            public ArrayFilter(ArrayAdapter adapter) { this.adapter = adapter; }

            protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
            {
                var prefix = constraint?.ToString().ToLowerInvariant() ?? "";
                var values = prefix.Length == 0 ? adapter.all : adapter.all.Where(o =>
                {
                    var text = o.ToString().ToLowerInvariant();
                    return text.StartsWith(prefix) || text.Split(' ').Any(word => word.StartsWith(prefix));
                }).ToList();
                return new FilterResults { Values = new JavaList<object>(values), Count = values.Count };
            }

            protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
            {
                adapter.shown = ((JavaList<object>)results.Values)?.ToList() ?? new List<object>();
                adapter.NotifyDataSetChanged();
            }
        }
    }
}
