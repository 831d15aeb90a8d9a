/*
 * Caches the title, location and photo views of one stadium row and reports taps with the row's
 * position.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace CynoTro.Droid
{
    public class StadiumViewHolder : RecyclerView.ViewHolder
    {
        public TextView TitleTxt { get; set; }
        public TextView LocationTxt { get; set; }
        public ImageView StadiumImage { get; set; }

        public StadiumViewHolder(View itemView, Action<RecyclerClickEventArgs> clickListener,
            Action<RecyclerClickEventArgs> longClickListener) : base(itemView)
        {
            TitleTxt = itemView.FindViewById<TextView>(Resource.Id.stadiumtitle);
            LocationTxt = itemView.FindViewById<TextView>(Resource.Id.stadiumlocation);
            StadiumImage = itemView.FindViewById<ImageView>(Resource.Id.stadiumImage);
            // AdapterPosition is read when the tap happens, not when the row is bound, so it
            // matches the row's current place in the list. The long-click listener is not
            // attached.
            itemView.Click += (sender, e) => clickListener(new RecyclerClickEventArgs { View = itemView, Position = AdapterPosition });
        }
    }
}
