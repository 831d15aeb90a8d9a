/*
 * Caches the views of one fixture row so that FixtureItemsAdapter1 can fill them in
 * OnBindViewHolder and attach click handlers in OnCreateViewHolder. Each view is found once by
 * resource id when the holder is created. The adapter then writes the match id into fixtureid and
 * the row position into win1card.Tag on every bind.
 */
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System.Net.Http;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using Android.Graphics;
using SQLite;
namespace CynoTro.Droid
{
	/// <summary>
	/// Default ViewHolder. This is where you setup the View References for your ViewHolder
	/// </summary>
	public class FixtureViewHolder1 : Android.Support.V7.Widget.RecyclerView.ViewHolder
	{
        public TextView dateTxt;
        public  TextView team1;
        public TextView team2;
        public ImageView team1Img;
        public ImageView team2Img;
        /// <summary>
        /// Three tappable cards per row: team 1 win, draw and team 2 win.
        /// </summary>
        public CardView win1card;
        public CardView drawcard;
        public CardView win2card;
        public TextView team1wintxt;
        public TextView team2wintxt;
        public TextView teamdrawtxt;

        Activity activity;
        public int fixtureid { get; set; }

        public FixtureViewModel fixVM { get; set;}

        public FixtureViewHolder1(View itemView,Activity activity,FixtureViewModel fixVM) : base(itemView)
		{
			this.dateTxt = itemView.FindViewById<TextView>(Resource.Id.dateTxt);
			this.team1 = itemView.FindViewById<TextView>(Resource.Id.team1);
            this.team2 = itemView.FindViewById<TextView>(Resource.Id.team2);
            this.team1wintxt = itemView.FindViewById<TextView>(Resource.Id.team1wintxt);
            this.team2wintxt = itemView.FindViewById<TextView>(Resource.Id.team2wintxt);
            this.teamdrawtxt = itemView.FindViewById<TextView>(Resource.Id.teamdrawtxt);
            this.team1Img = itemView.FindViewById<ImageView>(Resource.Id.team1Img);
            this.team2Img = itemView.FindViewById<ImageView>(Resource.Id.team2Img);
            this.win1card = itemView.FindViewById<CardView>(Resource.Id.win1card);
            this.win2card = itemView.FindViewById<CardView>(Resource.Id.win2card);
            this.drawcard = itemView.FindViewById<CardView>(Resource.Id.drawcard);
            // Initial tag. The adapter's OnBindViewHolder overwrites it with the row position,
            // which the click handlers read back as an int.
            this.win1card.Tag = "0";
            this.fixVM = fixVM;
            this.activity = activity;
        }
    }
}
