/*
 * Lists the fixtures that have a saved match alarm. Alarms come from MatchAlarmDBCRUD, and each
 * alarm's MatchId is looked up in the shared App.fixdata2 cache. Matches fill the static ViewModel
 * shown by FixtureItemsAdapter, and a SearchView filters that adapter by the typed text. While the
 * cache is empty, it asks fixdata2 to load instead, and OnStart retries the lookup while the list
 * is still empty. Pull-to-refresh copies App.fixdata3 into fixdata2, rebuilds the list and clears
 * the search.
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
    [Activity(Label = "My Alarms", ParentActivity = typeof(MainActivity), LaunchMode = Android.Content.PM.LaunchMode.SingleInstance), MetaData("android.support.PARENT_ACTIVITY", Value = ".MainActivity")]
    public class MyAlarms : BaseActivity
    {
        private FixtureItemsAdapter adapter;
        private SwipeRefreshLayout refresher;
        private LinearLayoutManager ll;
        private ProgressBar progress;
        private RecyclerView recyclerView;
        private List<MatchAlarm> alarms;
        protected override int LayoutResource => Resource.Layout.activity_settings;
        /// <summary>
        /// Static, so it is shared by all instances and replaced on each OnCreate; the adapter is
        /// bound to the instance created there.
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
            // This runs before the adapter exists and only fills ViewModel.Fixtures, which the
            // adapter reads when it is created below.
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
            // SetAlarmActivity builds the same adapter but passes 2 where this passes 3.
            recyclerView.SetAdapter(adapter = new FixtureItemsAdapter(this, MyAlarms.ViewModel, false, 3));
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

            // The list is rebuilt only when fixdata2 already holds fixtures. Otherwise a load is
            // started and ViewModel stays empty until a later call.
            if (App.fixdata2.Fixtures.Count > 0)
            {
                foreach (var fx in this.alarms)
                {
                        // Find returns null when an alarm's match id is not in the cache; that
                        // alarm is left out of the list.
                        var found = App.fixdata2.Fixtures.ToList().Find(x => x.Id == fx.MatchId);
                        if (found != null) ViewModel.Fixtures.Add(found);
                }
                
            }
            else
            {
                App.fixdata2.LoadFixtureCommand.Execute(null);
            }
            return MyAlarms.ViewModel;
        }
        protected override void OnStart()
        {
            base.OnStart();
            // Subscribed in OnStart and removed in OnStop, so the handler is attached once for
            // each started period.
            refresher.Refresh += Refresher_Refresh;
            if (App.fixdata2.Fixtures.Count == 0)
            {
                App.fixdata2.LoadFixtureCommand.Execute(null);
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
            // Replaces fixdata2's contents with fixdata3's items. For example, if fixdata3 holds
            // 10 fixtures and fixdata2 held 8, fixdata2 ends with those 10 before the alarm lookup
            // reruns.
            App.fixdata2.Fixtures.Clear();
            foreach (var f in App.fixdata3.Fixtures)
            {
                App.fixdata2.Fixtures.Add(f);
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
