/*
 * Lists video previews: each row shows one image, loaded by Glide from a video's ImageUrl in the
 * view model's Video collection. The adapter subscribes to that collection in its constructor and
 * posts a full refresh to the UI thread on each change. VdoViewHolder finds the row's image once.
 * It forwards taps and long taps to the base adapter's OnClick and OnLongClick, with the row's
 * position at tap time.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Graphics;
using Bumptech.Glide;
using CynoTro.Droid.Fragments;
using CynoTro.Models;

namespace CynoTro.Droid
{
    class VdoItemsAdapter : BaseRecycleViewAdapter
    {
        VideoViewModel vdoviewModel;
        Activity activity;
        public VdoItemsAdapter(Activity activity, VideoViewModel vdoviewModel)
        {
            this.vdoviewModel = vdoviewModel;
            this.activity = activity;
            vdoviewModel.Video.CollectionChanged += OnVideosChanged;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;
            int id = Resource.Layout.GalleryVdo;
            itemView = LayoutInflater.From(parent.Context).Inflate(id, parent, false);
            var vh = new VdoViewHolder(itemView, OnClick, OnLongClick);
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = vdoviewModel.Video[position];
            var vh1 = holder as VdoViewHolder;
            // Only the preview image is bound; these rows carry no title.
            Glide.With(activity).Load(item.ImageUrl).Into(vh1.GalleryVdo);
        }

        public override int ItemCount => vdoviewModel.Video.Count;
        void OnVideosChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
        {
            // NotifyDataSetChanged must run on the UI thread, while the collection may be changed
            // from a load running elsewhere.
            activity.RunOnUiThread(NotifyDataSetChanged);
        }

    }
    public class VdoViewHolder : RecyclerView.ViewHolder
    {
        public ImageView GalleryVdo { get; set; }
        public VdoViewHolder(View itemView, Action<RecyclerClickEventArgs> clickListener,
                            Action<RecyclerClickEventArgs> longClickListener) : base(itemView)
        {
            GalleryVdo = itemView.FindViewById<ImageView>(Resource.Id.galleryVdo);
            // AdapterPosition is read at tap time, so a recycled holder reports the row it
            // currently shows.
            itemView.Click += (sender, e) => clickListener(new RecyclerClickEventArgs { View = itemView, Position = AdapterPosition });
            itemView.LongClick += (sender, e) => longClickListener(new RecyclerClickEventArgs { View = itemView, Position = AdapterPosition });
        }
    }
}
