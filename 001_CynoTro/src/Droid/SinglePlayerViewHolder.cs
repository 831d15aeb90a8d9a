/*
 * Caches the name, field position and photo views of one player row inside a team's nested list.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace CynoTro.Droid
{
    public class SinglePlayerViewHolder : RecyclerView.ViewHolder
    {
        public TextView PlayerNameTxt { get; set; }
        public TextView PlayerPosTxt { get; set; }
        public ImageView PlayerImage { get; set; }

        /// <summary>
        /// Both listeners are accepted, but neither is attached to the view, so taps on these rows
        /// raise no click event.
        /// </summary>
        public SinglePlayerViewHolder(View itemView, Action<RecyclerClickEventArgs> clickListener,
            Action<RecyclerClickEventArgs> longClickListener) : base(itemView)
        {
            PlayerNameTxt = itemView.FindViewById<TextView>(Resource.Id.singlePlayerTxt);
            PlayerPosTxt = itemView.FindViewById<TextView>(Resource.Id.singlePlayerPosTxt);
            PlayerImage = itemView.FindViewById<ImageView>(Resource.Id.singlePlayerImage);
        }
    }
}
