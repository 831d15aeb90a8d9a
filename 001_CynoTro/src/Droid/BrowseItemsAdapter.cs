/*
 * Binds news items from an ItemsViewModel to tile views and exposes a filter over that model for
 * the search box. The constructor subscribes to the news collection, so each change posts
 * NotifyDataSetChanged to the UI thread; Release removes that subscription. Filter results come
 * back through setNews, which rewrites the same collection in place so the change handler redraws
 * the list. MyViewHolder turns taps on a tile into the adapter's click events.
 */
using System;
using System.Collections.Specialized;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

using Bumptech.Glide;

namespace CynoTro.Droid
{
    class BrowseItemsAdapter : BaseRecycleViewAdapter, IFilterable
    {
        private ItemsViewModel viewModel;
        private ItemsViewModel currentViewModel;
        private Activity activity;

        public BrowseItemsAdapter(Activity activity, ItemsViewModel viewModel)
        {
            this.viewModel = viewModel;
            // Both fields start as the same object, so the filter and the binding code work on one
            // list.
            this.currentViewModel = viewModel;

            this.activity = activity;
            this.viewModel.News.CollectionChanged += News_CollectionChanged;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View view = null;

            view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.BrowseItemTileView, parent, false);

            var vh = new MyViewHolder(view, OnClick, OnLongClick);

            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            News ni = viewModel.News[position];

            Typeface titleFont = Typeface.CreateFromAsset(activity.Assets,
"Cuprum-Bold.ttf");

            MyViewHolder vh = holder as MyViewHolder;
            vh.TextView.Typeface = titleFont;
            vh.TextView.Text = ni.Title.Trim();
            vh.DetailTextView.Text = ni.PubDate;

            Glide.With(activity).Load(ni.ImageUrl).Into(vh.NewsImage);
        }

        public override int ItemCount
        {
            // The count is read live from the list, so it matches what OnBindViewHolder indexes.
            get { return viewModel.News.Count; }
        }

        public void setNews(Android.Runtime.JavaList<News> filtered)
        {
            // Clearing and refilling, rather than replacing the collection, keeps the
            // CollectionChanged subscription from the constructor attached.
            viewModel.News.Clear();
            foreach (News n in filtered)
            {
                viewModel.News.Add(n);
            }
        }

        public Filter Filter
        {
            get
            {
                // A new filter object is built on each access and is given the model and this
                // adapter.
                return Helpers.NewsFilter.newInstance(currentViewModel, this);
            }
        }

        private void News_CollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            // RunOnUiThread lets changes raised on a background thread still refresh the
            // RecyclerView on the UI thread.
            activity.RunOnUiThread(NotifyDataSetChanged);
        }

        public void Release() => viewModel.News.CollectionChanged -= News_CollectionChanged;

    }

    public class MyViewHolder : RecyclerView.ViewHolder
    {
        public TextView TextView { get; set; }
        public TextView DetailTextView { get; set; }
        public ImageView NewsImage { get; set; }

        public MyViewHolder(View itemView, Action<RecyclerClickEventArgs> clickListener,
                            Action<RecyclerClickEventArgs> longClickListener) : base(itemView)
        {

            TextView = itemView.FindViewById<TextView>(Resource.Id.textView);
            DetailTextView = itemView.FindViewById<TextView>(Resource.Id.detailTextView);
            NewsImage = itemView.FindViewById<ImageView>(Resource.Id.newsImageView);
            // AdapterPosition is read when the tap happens, so a recycled holder reports its
            // current item rather than the one it was created for.
            itemView.Click += (sender, e) => clickListener(new RecyclerClickEventArgs { View = itemView, Position = AdapterPosition });
            itemView.LongClick += (sender, e) => longClickListener(new RecyclerClickEventArgs { View = itemView, Position = AdapterPosition });
        }

    }
}
