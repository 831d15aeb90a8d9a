/*
 * Caches the name, team and photo views of a star player card inflated from the PlayersList
 * layout.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace CynoTro.Droid
{
    /// <summary>
    /// Holds one star player card and reports taps with the row's adapter position.
    /// </summary>
    public class StarPlayerViewHolder : RecyclerView.ViewHolder
    {
        public TextView PlayerNameTxt { get; set; }
        public TextView PlayerTeamTxt { get; set; }
        public ImageView PlayerImage { get; set; }

        public StarPlayerViewHolder(View itemView, Action<RecyclerClickEventArgs> clickListener,
            Action<RecyclerClickEventArgs> longClickListener) : base(itemView)
        {
            // Uses the same view ids as PlayerViewHolder, since both read the PlayersList layout.
            PlayerNameTxt = itemView.FindViewById<TextView>(Resource.Id.playername);
            PlayerTeamTxt = itemView.FindViewById<TextView>(Resource.Id.playerteam);
            PlayerImage = itemView.FindViewById<ImageView>(Resource.Id.playerImage);
            // The tap reports AdapterPosition as read at that moment, so it follows the row's
            // current place in the list. The long-click listener goes unused.
            itemView.Click += (sender, e) => clickListener(new RecyclerClickEventArgs { View = itemView, Position = AdapterPosition });
        }
    }
}
