/*
 * Binds FixtureViewModel.Fixtures to fixture cards showing date, time, teams with flag drawables
 * found by name, an alarm bell state and, once goals are recorded, the score. The constructor
 * subscribes to the collection's CollectionChanged, so each reported change redraws the list on
 * the UI thread. Row positions are written into the bell buttons' Tag so FixtureViewHolder can
 * find the fixture again. Search goes through a filter chosen by seq, which writes its results
 * back through setFixtures.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.App;
using Android.Support.V7.Widget;
using System.Collections.Specialized;
using Android.Runtime;
using CynoTro.CustomViews;
using CynoTro.Droid.Helpers;
using CynoTro;
using CynoTro.Droid;

namespace CynoTro.Droid
{
    class FixtureItemsAdapter : BaseRecycleViewAdapter, IFilterable
    {
        FixtureViewModel viewModel;
        FixtureViewModel currentViewModel;
        Activity activity;
        int dayint;
        string daystr;
        int monthint;
        string monthstr;
        int hours;
        string hourstr;
        string ampmstr;
        string dtmstr;
        DateTime dtmutc;
        DateTime dtmlocal;
        string th;
        bool nostadium;

        Fixture item;
        /// <summary>
        /// Selects the filter in Filter: 1 gives FilterHelper, 2 gives SetAlarmFilter, and any
        /// other value gives MyAlarmsFilter.
        /// </summary>
        int seq = 1;

        public FixtureItemsAdapter(Activity activity, FixtureViewModel viewModel, bool nostadium, int seq)
        {
            this.viewModel = viewModel;
            currentViewModel = viewModel;
            this.activity = activity;
            this.nostadium = nostadium;
            this.seq = seq;
            // With this subscription, callers only edit the collection and never call a Notify
            // method themselves.
            viewModel.Fixtures.CollectionChanged += Fixtures_CollectionChanged;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            View itemView = null;
            // Every row uses this same layout whatever viewType is.
            int layout = Resource.Layout.fixture_next;
            itemView = LayoutInflater.From(parent.Context).
                   Inflate(layout, parent, false);


            FixtureViewHolder vh = new FixtureViewHolder(itemView, this.activity, this.viewModel, nostad: nostadium);
            // A tap on the card itself is a row tap; the bells and flags keep their own.
            itemView.Click += (sender, e) => OnClick(new RecyclerClickEventArgs { View = itemView, Position = vh.AdapterPosition });
			return vh;
        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
			// item is a field overwritten on every bind, so it only ever holds the fixture of the
			// row bound last.
			item = viewModel.Fixtures[position];
			var itemHolder = holder as FixtureViewHolder;

            itemHolder.dateTxt.Text = item.FixtureDate;
            itemHolder.timeTxt.Text = item.FixtureTime;
            itemHolder.dayTxt.Text = item.FixtureDay;

			// If parsing fails, dt keeps the current time, read just after dtmnow, so an
			// unparseable kickoff never counts as past in the check below.
			DateTime dtmnow = DateTime.Now.ToLocalTime();
			DateTime dt = DateTime.Now.ToLocalTime();
            try
            {
                // A null provider uses the current culture, and the text must match the pattern
                // exactly: two digits each for day, month, hour and minute, with a four-digit
                // year.
                dt = DateTime.ParseExact(item.FixtureDateTime, "dd MM yyyy HH:mm", null);
            }
            catch (Exception)
            {

            }

            itemHolder.stadium.Text = item.Stadium;
			itemHolder.team1.Text = item.Team1Name;
			itemHolder.team2.Text = item.Team2Name;
			itemHolder.kickoff = dt;



			var t1cod = item.Team1ImageUrl;
			var t2cod = item.Team2ImageUrl;
			if (item.Team1ImageUrl != null && item.Team1ImageUrl.Contains("/"))
			{
                // Takes the three characters before the last dot as the drawable name, e.g.
                // ".../rus.png" gives "rus". Team 2 is assumed to use the same URL form as team 1.
                t1cod = item.Team1ImageUrl.Substring(item.Team1ImageUrl.LastIndexOf(".") - 3, 3);
                t2cod = item.Team2ImageUrl.Substring(item.Team2ImageUrl.LastIndexOf(".") - 3, 3);
            
			}
			else if( item.Team1ImageUrl == null || item.Team1ImageUrl.Trim().Equals("")){
				t1cod = "flag";
				t2cod = "flag";
			}
            // Looks the name up as a static field of Resource.Drawable. A drawable of that name
            // must exist, otherwise GetField returns null and the bind throws.
            int t1r = (int)typeof(Resource.Drawable).GetField(t1cod).GetValue(null);
			int t2r = (int)typeof(Resource.Drawable).GetField(t2cod).GetValue(null);
			itemHolder.team1Img.SetImageResource(t1r);
			itemHolder.team2Img.SetImageResource(t2r);

            // The setAlarm and stopAlarm handlers in FixtureViewHolder read this position to find
            // the fixture again.
            itemHolder.fabBell.Tag = position;
            itemHolder.fabBellRed.Tag = position;
            if (MatchAlarmDBCRUD.hasMatchAlarm(item.Id))
            {
                
                
                // A stored alarm that the system no longer holds is scheduled again from its saved
                // MatchAlarm before the red bell is shown.
                if (!AlarmUtils.hasAlarm(this.activity, item))
                {
                    MatchAlarm m = MatchAlarmDBCRUD.getMatchAlarm(item.Id);
                    new CynoTro.Droid.Helpers.SetAlarm().startAlarm(this.activity, item, m);
                }
                itemHolder.fabBell.Visibility = ViewStates.Gone;
                itemHolder.fabBellRed.Visibility = ViewStates.Visible;
            }
            else
            {
                itemHolder.fabBell.Visibility = ViewStates.Visible;
                itemHolder.fabBellRed.Visibility = ViewStates.Gone;
            }

            // These checks run in order and later ones override the visibility set above: a past
            // kickoff hides both bells, and a recorded score hides them as well.
            if(dt < dtmnow)
			{
				itemHolder.fabBell.Visibility = ViewStates.Gone;
				itemHolder.fabBellRed.Visibility = ViewStates.Gone;
			}

			if (item.Team1Goals != null && item.Team1Goals.ToString()!="")
			{
                itemHolder.fabBell.Visibility = ViewStates.Gone;
                itemHolder.fabBellRed.Visibility = ViewStates.Gone;
				itemHolder.team1goals.Visibility = ViewStates.Visible;
				itemHolder.team2goals.Visibility = ViewStates.Visible;
				itemHolder.team1goals.Text = "(" + item.Team1Goals + ")";
				// Only team 1's goals decide whether a score shows; for example, Team1Goals 2 with
				// Team2Goals empty shows "(2)" and "(0)".
				if (item.Team2Goals != null && item.Team2Goals.ToString() != "")
					itemHolder.team2goals.Text = "(" + item.Team2Goals + ")";
				else
					itemHolder.team2goals.Text = "(0)";
			}
			else
			{
				itemHolder.team1goals.Visibility = ViewStates.Gone;
				itemHolder.team2goals.Visibility = ViewStates.Gone;
			}
        }


        /// <summary>
        /// Replaces the contents of the bound Fixtures collection in place, so every other
        /// reference to this view model sees the filtered list. Each Clear and Add raises
        /// CollectionChanged and so triggers a redraw.
        /// </summary>
        public void setFixtures(JavaList<Fixture> filtered)
        {

			viewModel.Fixtures.Clear();
            foreach (var o in filtered)
            {
				viewModel.Fixtures.Add(o);
            }

        }

        void Fixtures_CollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
		{
            // RunOnUiThread lets a change made on any thread refresh the list on the UI thread.
            activity.RunOnUiThread(NotifyDataSetChanged);
		}


		public override int ItemCount
		{
			get
			{
				return viewModel.Fixtures.Count;
			}
		}

        public Filter Filter
        {
            get
            {
                if (this.seq == 1)
                {
                    return FilterHelper.newInstance(currentViewModel, this);
                } else if (this.seq == 2)
                {
                    return SetAlarmFilter.newInstance(currentViewModel, this);
                }
                else
                {
                    return MyAlarmsFilter.newInstance(currentViewModel, this);
                }
            }
        }

    }
}
