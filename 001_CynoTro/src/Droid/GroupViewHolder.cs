/*
 * Holds the views of one group-table card: a group name and, for each of four rows, a team name, a
 * flag and eight stat columns. The constructor finds every view by id and wires both the flag and
 * the name of each row to open TeamDetailsActivity for that row's team. Nothing here fills the
 * views; values come from whoever binds the holder, and a tap sends whatever name text is on
 * screen at that moment.
 */
using System;
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using static Android.Widget.AdapterView;
using Android.Content;
using CynoTro;
using CynoTro.Droid;
using Java.Lang;

namespace CynoTro.Droid
{
    public class GroupViewHolder : RecyclerView.ViewHolder
    {
        Activity activity;
        /// <summary>
        /// The properties are public so binding code can set texts and images directly; the digit
        /// in each name is the table row, from 1 to 4.
        /// </summary>
        public TextView groupName { get; set; }
        public TextView team1Name { get; set; }
        public TextView team2Name { get; set; }
        public TextView team3Name { get; set; }
        public TextView team4Name { get; set; }
        /// <summary>
        /// Mp, W, D, L, GF, GA, GD and Pts each come as four properties, one per row; row N's view
        /// has an id built from teamN and the same lower-case suffix.
        /// </summary>
        public TextView team1Mp { get; set; }
        public TextView team2Mp { get; set; }
        public TextView team3Mp { get; set; }
        public TextView team4Mp { get; set; }
        public TextView team1W { get; set; }
        public TextView team2W { get; set; }
        public TextView team3W { get; set; }
        public TextView team4W { get; set; }
        public TextView team1D { get; set; }
        public TextView team2D { get; set; }
        public TextView team3D { get; set; }
        public TextView team4D { get; set; }
        public TextView team1L { get; set; }
        public TextView team2L { get; set; }
        public TextView team3L { get; set; }
        public TextView team4L { get; set; }
        public TextView team1GF { get; set; }
        public TextView team2GF { get; set; }
        public TextView team3GF { get; set; }
        public TextView team4GF { get; set; }
        public TextView team1GA { get; set; }
        public TextView team2GA { get; set; }
        public TextView team3GA { get; set; }
        public TextView team4GA { get; set; }
        public TextView team1GD { get; set; }
        public TextView team2GD { get; set; }
        public TextView team3GD { get; set; }
        public TextView team4GD { get; set; }
        public TextView team1Pts { get; set; }
        public TextView team2Pts { get; set; }
        public TextView team3Pts { get; set; }
        public TextView team4Pts { get; set; }
        public ImageView team1Flag { get; set; }
        public ImageView team2Flag { get; set; }
        public ImageView team3Flag { get; set; }
        public ImageView team4Flag { get; set; }
        

        /// <summary>
        /// Only itemView and activity are read here. Each row's flag and name share one handler, so
        /// either tap opens the same team.
        /// </summary>
        public GroupViewHolder(View itemView, Activity activity, GroupViewModel fixVM, bool nostad) : base(itemView)
        {

            // Every id must exist in the inflated layout; FindViewById gives null for a missing
            // one, and the Click subscriptions below would then throw for flags and names.
            groupName = itemView.FindViewById<TextView>(Resource.Id.textView_groupname);
            team1Name = itemView.FindViewById<TextView>(Resource.Id.textView_team1name);
            team2Name = itemView.FindViewById<TextView>(Resource.Id.textView_team2name);
            team3Name = itemView.FindViewById<TextView>(Resource.Id.textView_team3name);
            team4Name = itemView.FindViewById<TextView>(Resource.Id.textView_team4name);
            team1Flag = itemView.FindViewById<ImageView>(Resource.Id.imageView_team1img);
            team2Flag = itemView.FindViewById<ImageView>(Resource.Id.imageView_team2img);
            team3Flag = itemView.FindViewById<ImageView>(Resource.Id.imageView_team3img);
            team4Flag = itemView.FindViewById<ImageView>(Resource.Id.imageView_team4img);

            team1Mp = itemView.FindViewById<TextView>(Resource.Id.textView_team1mp);
            team2Mp = itemView.FindViewById<TextView>(Resource.Id.textView_team2mp);
            team3Mp = itemView.FindViewById<TextView>(Resource.Id.textView_team3mp);
            team4Mp = itemView.FindViewById<TextView>(Resource.Id.textView_team4mp);

            team1W = itemView.FindViewById<TextView>(Resource.Id.textView_team1w);
            team2W = itemView.FindViewById<TextView>(Resource.Id.textView_team2w);
            team3W = itemView.FindViewById<TextView>(Resource.Id.textView_team3w);
            team4W = itemView.FindViewById<TextView>(Resource.Id.textView_team4w);
            team1D = itemView.FindViewById<TextView>(Resource.Id.textView_team1d);
            team2D = itemView.FindViewById<TextView>(Resource.Id.textView_team2d);
            team3D = itemView.FindViewById<TextView>(Resource.Id.textView_team3d);
            team4D = itemView.FindViewById<TextView>(Resource.Id.textView_team4d);
            team1L = itemView.FindViewById<TextView>(Resource.Id.textView_team1l);
            team2L = itemView.FindViewById<TextView>(Resource.Id.textView_team2l);
            team3L = itemView.FindViewById<TextView>(Resource.Id.textView_team3l);
            team4L = itemView.FindViewById<TextView>(Resource.Id.textView_team4l);
            team1GF = itemView.FindViewById<TextView>(Resource.Id.textView_team1gf);
            team2GF = itemView.FindViewById<TextView>(Resource.Id.textView_team2gf);
            team3GF = itemView.FindViewById<TextView>(Resource.Id.textView_team3gf);
            team4GF = itemView.FindViewById<TextView>(Resource.Id.textView_team4gf);
            team1GA = itemView.FindViewById<TextView>(Resource.Id.textView_team1ga);
            team2GA = itemView.FindViewById<TextView>(Resource.Id.textView_team2ga);
            team3GA = itemView.FindViewById<TextView>(Resource.Id.textView_team3ga);
            team4GA = itemView.FindViewById<TextView>(Resource.Id.textView_team4ga);
            team1GD = itemView.FindViewById<TextView>(Resource.Id.textView_team1gd);
            team2GD = itemView.FindViewById<TextView>(Resource.Id.textView_team2gd);
            team3GD = itemView.FindViewById<TextView>(Resource.Id.textView_team3gd);
            team4GD = itemView.FindViewById<TextView>(Resource.Id.textView_team4gd);
            team1Pts = itemView.FindViewById<TextView>(Resource.Id.textView_team1pts);
            team2Pts = itemView.FindViewById<TextView>(Resource.Id.textView_team2pts);
            team3Pts = itemView.FindViewById<TextView>(Resource.Id.textView_team3pts);
            team4Pts = itemView.FindViewById<TextView>(Resource.Id.textView_team4pts);

            // Handlers are attached before activity is stored, which works because they read
            // activity only when a tap happens.
            team1Flag.Click += team1Details;
            team2Flag.Click += team2Details;
            team3Flag.Click += team3Details;
            team4Flag.Click += team4Details;
            team1Name.Click += team1Details;
            team2Name.Click += team2Details;
            team3Name.Click += team3Details;
            team4Name.Click += team4Details;
            this.activity = activity;

        }

        /// <summary>
        /// Upper-cases row 1's displayed name and passes it under the "team" extra; for example, a
        /// row showing "Spain" sends "SPAIN".
        /// </summary>
        void team1Details(object sender, EventArgs e)
        {
            Intent currentActivity = new Intent(this.activity, typeof(TeamDetailsActivity));
            currentActivity.PutExtra("team", team1Name.Text.ToUpper());
            this.activity.StartActivity(currentActivity);
        }
        /// <summary>
        /// Same as team1Details, using row 2's name.
        /// </summary>
        void team2Details(object sender, EventArgs e)
        {
            Intent currentActivity = new Intent(this.activity, typeof(TeamDetailsActivity));
            currentActivity.PutExtra("team", team2Name.Text.ToUpper());
            this.activity.StartActivity(currentActivity);
        }
        /// <summary>
        /// Same as team1Details, using row 3's name.
        /// </summary>
        void team3Details(object sender, EventArgs e)
        {
            Intent currentActivity = new Intent(this.activity, typeof(TeamDetailsActivity));
            currentActivity.PutExtra("team", team3Name.Text.ToUpper());
            this.activity.StartActivity(currentActivity);
        }
        /// <summary>
        /// Same as team1Details, using row 4's name.
        /// </summary>
        void team4Details(object sender, EventArgs e)
        {
            Intent currentActivity = new Intent(this.activity, typeof(TeamDetailsActivity));
            currentActivity.PutExtra("team", team4Name.Text.ToUpper());
            this.activity.StartActivity(currentActivity);
        }

    }
}
