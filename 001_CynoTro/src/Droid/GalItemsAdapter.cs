/*
 * Feeds the gallery picture grid: each row shows a picture's title and its image, loaded by Glide
 * from the view model's Picture collection. The adapter listens to that collection. It reposts
 * every change to the UI thread as a full refresh until Release unhooks it. GalViewHolder finds
 * the row's views once and turns taps and long taps into RecyclerClickEventArgs. Each carries the
 * row's current adapter position and goes to the base adapter's OnClick or OnLongClick.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Bumptech.Glide;
using CynoTro.Droid.Fragments;
using CynoTro.Models;

namespace CynoTro.Droid
{
    class GalItemsAdapter : BaseRecycleViewAdapter
    {
        GalleryViewModel viewModel;
        Activity activity;
        public GalItemsAdapter(Activity activity, GalleryViewModel viewModel)
        {
            this.viewModel = viewModel;
            this.activity = activity;
            // The adapter stays subscribed until Release, when the fragment's view is destroyed.
            viewModel.Picture.CollectionChanged += OnPicturesChanged;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;
            int id = Resource.Layout.GalleryImg;
            itemView = LayoutInflater.From(parent.Context).Inflate(id, parent, false);
            // The base class's OnClick and OnLongClick are handed to each holder, so taps on every
            // row reach the same two handlers.
            var vh = new GalViewHolder(itemView, OnClick, OnLongClick);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = viewModel.Picture[position];
            var vh1 = holder as GalViewHolder;
            vh1.GalleryImageText.Text = item.Title;
            // Glide.With(activity) ties the load to the activity's lifecycle, and loading into a
            // recycled ImageView replaces any earlier request made for that view.
            Glide.With(activity).Load(item.ImageUrl).Into(vh1.GalleryImage);
        }

        public override int ItemCount => viewModel.Picture.Count;
        void OnPicturesChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
        {
            // Collection changes can come from a load running off the UI thread, and
            // NotifyDataSetChanged must run on the UI thread, so the call is posted there.
            activity.RunOnUiThread(NotifyDataSetChanged);
        }
        public void Release() => viewModel.Picture.CollectionChanged -= OnPicturesChanged;

    }
    public class GalViewHolder : RecyclerView.ViewHolder
    {
        public ImageView GalleryImage { get; set; }
        public TextView GalleryImageText { get; set; }
        public GalViewHolder(View itemView, Action<RecyclerClickEventArgs> clickListener,
                            Action<RecyclerClickEventArgs> longClickListener) : base(itemView)
        {
            GalleryImage = itemView.FindViewById<ImageView>(Resource.Id.galleryImage);
            GalleryImageText = itemView.FindViewById<TextView>(Resource.Id.galleryImageText);
            // AdapterPosition is read when the tap happens, not when the holder is built, so a
            // recycled holder reports the row it currently shows.
            itemView.Click += (sender, e) => clickListener(new RecyclerClickEventArgs { View = itemView, Position = AdapterPosition });
            itemView.LongClick += (sender, e) => longClickListener(new RecyclerClickEventArgs { View = itemView, Position = AdapterPosition });
        }
    }
}
