/*
 * Caches the name, flag and nested player list views of one team row; taps are not wired to either
 * listener.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace CynoTro.Droid
{
    public class TeamViewHolder : RecyclerView.ViewHolder
    {
        public TextView TeamName { get; set; }
        public ImageView TeamFlag { get; set; }
        public RecyclerView TeamRV { get; set; }

        public TeamViewHolder(View itemView, Action<RecyclerClickEventArgs> clickListener,
            Action<RecyclerClickEventArgs> longClickListener) : base(itemView)
        {
            TeamName = itemView.FindViewById<TextView>(Resource.Id.teamName);
            TeamFlag = itemView.FindViewById<ImageView>(Resource.Id.teamImage);
            // TeamRV gets its layout manager and adapter from TeamPlayerAdapter on each bind.
            TeamRV = itemView.FindViewById<RecyclerView>(Resource.Id.singlerv);
        }
    }
}
