using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace CynoTro.Droid
{
    /// <summary>
    /// Holds the name, team and photo views of one player card. The click callbacks are accepted
    /// but not attached here, so item taps are not reported from this holder.
    /// </summary>
    public class PlayerViewHolder : RecyclerView.ViewHolder
    {
        public TextView PlayerNameTxt { get; set; }
        public TextView PlayerTeamTxt { get; set; }
        public ImageView PlayerImage { get; set; }

        public PlayerViewHolder(View itemView, Action<RecyclerClickEventArgs> clickListener,
            Action<RecyclerClickEventArgs> longClickListener) : base(itemView)
        {
            PlayerNameTxt = itemView.FindViewById<TextView>(Resource.Id.playername);
            PlayerTeamTxt = itemView.FindViewById<TextView>(Resource.Id.playerteam);
            PlayerImage = itemView.FindViewById<ImageView>(Resource.Id.playerImage);
        }
    }
}
