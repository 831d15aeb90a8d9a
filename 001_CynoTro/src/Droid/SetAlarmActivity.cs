/*
 * Lists the fixtures that have no alarm yet. It copies every fixture from the shared App.fixdata1
 * cache into the static ViewModel, then removes each one whose Id matches a stored MatchAlarm's
 * MatchId. FixtureItemsAdapter displays the result, and a SearchView filters it. If fixdata1 is
 * empty, it starts a load instead, and OnStart retries while the list is empty. Pull-to-refresh
 * copies App.fixdata3 into fixdata1, rebuilds the list and clears the search.
 */
using Android.App;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Widget;
using CynoTro.Droid.Fragments;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CynoTro.Droid
{
    [Activity(Label = "Set Alarm", ParentActivity = typeof(MainActivity),LaunchMode =Android.Content.PM.LaunchMode.SingleInstance),MetaData("android.support.PARENT_ACTIVITY", Value = ".MainActivity")]
    public class SetAlarmActivity : BaseActivity
    {
        private FixtureItemsAdapter adapter;
        private SwipeRefreshLayout refresher;
        private LinearLayoutManager ll;
        private ProgressBar progress;
        private RecyclerView recyclerView;
        private List<MatchAlarm> alarms;
        protected override int LayoutResource => Resource.Layout.activity_settings;
        /// <summary>
        /// Static, so it is shared by all instances and replaced on each OnCreate before the
        /// adapter binds to it.
        /// </summary>
        public static FixtureViewModel ViewModel { get; set; }
        public SearchView srch { get; set; }




        public void changed()
        {
            this.getAllAllarmsFixtures();
        }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ViewModel = new FixtureViewModel();
            getAllAllarmsFixtures();
            recyclerView = FindViewById<RecyclerView>(Resource.Id.recyclerView);
            srch = FindViewById<SearchView>(Resource.Id.serchW);


            srch.QueryTextChange += (s, e) =>
            {
                adapter.Filter.InvokeFilter(e.NewText);
            };

            ll = new LinearLayoutManager(this);
            recyclerView.SetLayoutManager(ll);
            recyclerView.HasFixedSize = true;
            // Same adapter as MyAlarms, with 2 as the last argument instead of 3.
            recyclerView.SetAdapter(adapter = new FixtureItemsAdapter(this, SetAlarmActivity.ViewModel, false, 2));
            adapter.NotifyDataSetChanged();
            refresher = FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            refresher.SetColorSchemeResources(Resource.Color.colorAccent);
            progress = FindViewById<ProgressBar>(Resource.Id.progressbar_pbar);
            progress.Visibility = Android.Views.ViewStates.Gone;
        }
        private FixtureViewModel getAllAllarmsFixtures()
        {
            this.alarms = MatchAlarmDBCRUD.getAllMatchAlarm();

            // Clearing first keeps repeated calls from changed, OnStart or a refresh from
            // duplicating entries.
            if (ViewModel.Fixtures.Count > 0)
            {
                ViewModel.Fixtures.Clear();
            }

            if (App.fixdata1.Fixtures.Count > 0)
            {
                foreach (var e in App.fixdata1.Fixtures)
                {
                    ViewModel.Fixtures.Add(e);
                }

                foreach (var fx in this.alarms)
                {
                    
                    // Find returns null when an alarm's match is not cached, and Remove then
                    // removes nothing. Example: 5 cached fixtures with alarms on ids 2 and 9, of
                    // which only 2 is cached, leaves 4.
                    ViewModel.Fixtures.Remove(App.fixdata1.Fixtures.ToList().Find(x => x.Id == fx.MatchId));
                }

            }
            else
            {
                App.fixdata1.LoadFixtureCommand.Execute(null);
                
            }
            return SetAlarmActivity.ViewModel;
        }
        protected override void OnStart()
        {
            base.OnStart();
            // Subscribed in OnStart and removed in OnStop, so the handler is attached once for
            // each started period.
            refresher.Refresh += Refresher_Refresh;
            if (App.fixdata1.Fixtures.Count == 0)
            {
                App.fixdata1.LoadFixtureCommand.Execute(null);
            }
            if (App.fixdata3.Fixtures.Count == 0)
            {
                App.fixdata3.LoadFixtureCommand.Execute(null);
            }
            if (ViewModel.Fixtures.Count == 0)
            {
                this.getAllAllarmsFixtures();
            }

            
        }
        protected override void OnStop()
        {
            base.OnStop();
            refresher.Refresh -= Refresher_Refresh;
        }
        public void Refresher_Refresh(object sender, EventArgs e)
        {
            // Replaces fixdata1's contents with fixdata3's items before the list is rebuilt from
            // them.
            App.fixdata1.Fixtures.Clear();
            foreach (var f in App.fixdata3.Fixtures)
            {
                App.fixdata1.Fixtures.Add(f);
            }
            this.getAllAllarmsFixtures();
            // A null sender means the call did not come from the refresher, so its spinner is left
            // alone.
            if (sender != null)
            {
                refresher.Refreshing = false;
            }
            if (srch != null)
            {
                // Setting an empty query raises QueryTextChange, which resets the adapter filter.
                srch.SetQuery(string.Empty, true);
            }
        }
    }
}
