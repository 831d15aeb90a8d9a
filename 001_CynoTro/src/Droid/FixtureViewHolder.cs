/*
 * Holds one fixture card's views and handles its taps. The flag images open TeamDetailsActivity
 * for that side's team. The plain and red bells open CustomDialog to add or stop an alarm, reading
 * the fixture index from the Tag the adapter set, and switch the bells when the dialog reports its
 * result. After a change, the handler reloads the related alarm list and removes and reinserts the
 * fixture at the same index, so CollectionChanged makes the adapter redraw that row.
 */
using System;
using Android.App;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Widget;
using Android.Content;
using CynoTro;
using CynoTro.Droid;
using Android.Views;

namespace CynoTro.Droid
{
	public class FixtureViewHolder : RecyclerView.ViewHolder
	{
		Activity activity;
		public TextView dateTxt { get; set; }
		public TextView timeTxt { get; set; }
		public TextView dayTxt { get; set; }
		public TextView stadium { get; set; }
		public TextView team1 { get; set; }
		public TextView team2 { get; set; }
		public TextView team1goals { get; set; }
		public TextView team2goals { get; set; }
		public ImageView team1Img { get; set; }
		public ImageView team2Img { get; set; }
		public FloatingActionButton fabBell { get; set; }
        public FloatingActionButton fabBellRed { get; set; }
        /// <summary>
        /// The list that the bell Tag positions index into; it must be the same collection the
        /// adapter binds.
        /// </summary>
        public FixtureViewModel fixVM { get; set; }
		/// <summary>
		/// Set by the adapter on each bind and passed on to the dialog.
		/// </summary>
		public DateTime kickoff { get; set; }
        public bool alarmed { get; set; }

        public FixtureViewHolder(View itemView, Activity activity, FixtureViewModel fixVM, bool nostad) : base(itemView)
        {
            dateTxt = itemView.FindViewById<TextView>(Resource.Id.fixture_card_date);
			timeTxt = itemView.FindViewById<TextView>(Resource.Id.fixture_card_time);
			dayTxt = itemView.FindViewById<TextView>(Resource.Id.fixture_card_day);
			team1 = itemView.FindViewById<TextView>(Resource.Id.fixture_card_team1);
			team2 = itemView.FindViewById<TextView>(Resource.Id.fixture_card_team2);
			team1goals = itemView.FindViewById<TextView>(Resource.Id.fixture_card_goals1);
			team2goals = itemView.FindViewById<TextView>(Resource.Id.fixture_card_goals2);
			stadium = itemView.FindViewById<TextView>(Resource.Id.fixture_card_stadiumname);
			team1Img = itemView.FindViewById<ImageView>(Resource.Id.fixture_card_team1Img);
			team2Img = itemView.FindViewById<ImageView>(Resource.Id.fixture_card_team2Img);
            fabBell = itemView.FindViewById<FloatingActionButton>(Resource.Id.fixture_card_fabBell);
            fabBellRed = itemView.FindViewById<FloatingActionButton>(Resource.Id.fixture_card_fabBellRed);
            
            this.fixVM = fixVM;

            fabBell.Click += setAlarm;
			fabBellRed.Click += stopAlarm;
            team1Img.Click += team1Details;
            team2Img.Click += team2Details;
			this.activity = activity;
			// nostad hides the stadium line for the holder's whole life, and rebinding does not
			// show it again.
			if (nostad)
			{
				stadium.Visibility = ViewStates.Gone;
			}

        }
        
        void team1Details(object sender, EventArgs e)
        {
            Intent currentActivity = new Intent(this.activity, typeof(TeamDetailsActivity));
            // Sends the name upper-cased under the "team" extra. It is read from the TextView at
            // tap time, so it is the team of whichever fixture was bound last.
            currentActivity.PutExtra("team", team1.Text.ToUpper());
            this.activity.StartActivity(currentActivity);
        }
        void team2Details(object sender, EventArgs e)
        {
            Intent currentActivity = new Intent(this.activity, typeof(TeamDetailsActivity));
            currentActivity.PutExtra("team", team2.Text.ToUpper());
            this.activity.StartActivity(currentActivity);
        }

        void setAlarm(object sender, EventArgs e)
		{
			// Tag holds the adapter position written in OnBindViewHolder, and the cast needs it to
			// have been set before any tap.
			var pos = (int)(sender as FloatingActionButton).Tag;
			var item = fixVM.Fixtures[pos];

			// The last argument is false here and true in stopAlarm; the date and time strings are
			// the ones shown on the card.
			var dialog = new Helpers.CustomDialog(this.activity, item, this.dateTxt.Text, this.timeTxt.Text, this.kickoff,
												  this.alarmed, false);
			dialog.Dismissed += (s, ev) =>
            {
                // ev.alarmed alone decides which bell shows, whether or not the dialog changed
                // anything.
                if (ev.alarmed)
                {
                    this.fabBell.Visibility = ViewStates.Gone;
                    this.fabBellRed.Visibility = ViewStates.Visible;
                    try
                    {
                        // After an alarm is added, the alarm list reloads, and the fixture, if this
                        // list still holds it, is removed and inserted at the same index so the adapter
                        // rebinds that row. Errors here are ignored so the bell state already shown stays.
                        new SetAlarmActivity().Refresher_Refresh(null, null);
                        if (fixVM.Fixtures.Remove(item))
                            fixVM.Fixtures.Insert((int)(sender as FloatingActionButton).Tag, item);
                    }
                    catch (System.Exception ex)
                    {

                    }
                }
                else
                {
                    this.fabBell.Visibility = ViewStates.Visible;
                    this.fabBellRed.Visibility = ViewStates.Gone;
                }
            };
			dialog.Show();

		}
		/// <summary>
		/// Mirrors setAlarm: it opens the same dialog with the last argument true, and when the
		/// alarm ends up cleared it reloads MyAlarms instead of SetAlarmActivity.
		/// </summary>
		void stopAlarm(object sender, EventArgs e)
		{
			var pos = (int)(sender as FloatingActionButton).Tag;
			var item = fixVM.Fixtures[pos];

			var dialog = new Helpers.CustomDialog(this.activity, item, this.dateTxt.Text, this.timeTxt.Text, this.kickoff, this.alarmed, true);
			dialog.Dismissed += (s, ev) =>
			{
				if (ev.alarmed)
				{
					this.fabBell.Visibility = ViewStates.Gone;
					this.fabBellRed.Visibility = ViewStates.Visible;
				}
				else
				{
					this.fabBell.Visibility = ViewStates.Visible;
					this.fabBellRed.Visibility = ViewStates.Gone;
                    try
                    {
                        new MyAlarms().Refresher_Refresh(null, null);
                        // Remove returns false when this list no longer holds the fixture, and
                        // then nothing is reinserted.
                        if (fixVM.Fixtures.Remove(item))
                            fixVM.Fixtures.Insert((int)(sender as FloatingActionButton).Tag, item);
                    }
                    catch (System.Exception ex)
                    {

                    }
				}
			};
			dialog.Show();

		}


	}
}
