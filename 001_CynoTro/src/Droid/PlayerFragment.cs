/*
 * Builds a screen with a horizontal list of players and a vertical list of teams, where each team
 * row shows its own players. Each view creation replaces the static view models and a list of 32
 * per-team player view models, then wires both lists to their adapters. OnStart hooks the refresh
 * and click handlers and asks each empty view model to load, and OnStop unhooks them. A tapped
 * player is sent as JSON to a detail activity.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CynoTro;
using CynoTro.Droid.Helpers;
using Newtonsoft.Json;
using Android.Support.V4.Widget;

namespace CynoTro.Droid
{
    public class PlayerFragment : Android.Support.V4.App.Fragment, IFragmentVisible
    {
        private PlayersAdapter adapter;
        private TeamPlayerAdapter adapter1;
        private SwipeRefreshLayout refresher;
        private LinearLayoutManager ll;
        private LinearLayoutManager ll1;
        private ProgressBar progress;
        private RecyclerView recyclerView, recyclerView1;

        public static PlayerFragment NewInstance() =>
            new PlayerFragment { Arguments = new Bundle() };

        /// <summary>
        /// Static, so these are shared by every instance of this fragment and replaced each time a
        /// view is created.
        /// </summary>
        public static PlayerViewModel ViewModel { get; set; }
        public static TeamViewModel TeamViewModel { get; set; }

        /// <summary>
        /// Holds one player view model per team row; TeamPlayerAdapter gives team row p the entry
        /// at index p.
        /// </summary>
        public static List<PlayerViewModel> lstVM { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ViewModel = new PlayerViewModel("", "1");
            TeamViewModel = new TeamViewModel();
            lstVM = new List<PlayerViewModel>();
            // Must run after lstVM is created above, since it adds to that list, and before the
            // team adapter receives the list.
            setVMList();

            var view = inflater.Inflate(Resource.Layout.FragmentPlayer, container, false);

            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.playerRecyclerview);
            recyclerView1 = view.FindViewById<RecyclerView>(Resource.Id.teamRecyclerview);

            ll = new LinearLayoutManager(Activity, LinearLayoutManager.Horizontal, false);
            ll1 = new LinearLayoutManager(Activity);

            recyclerView.SetLayoutManager(ll);
            recyclerView.HasFixedSize = true;
            recyclerView.SetAdapter(adapter = new PlayersAdapter(Activity, ViewModel));

            recyclerView1.SetLayoutManager(ll1);
            recyclerView1.HasFixedSize = true;
            recyclerView1.SetAdapter(adapter1 = new TeamPlayerAdapter(Activity, TeamViewModel, lstVM));

            recyclerView.AddOnScrollListener(new RecyclerScroll());

            refresher = view.FindViewById<SwipeRefreshLayout>(Resource.Id.newsRefresher);
            refresher.SetColorSchemeResources(Resource.Color.colorAccent);

            progress = view.FindViewById<ProgressBar>(Resource.Id.progressBar);
            progress.Visibility = ViewStates.Gone;

            return view;
        }

        public void setVMList()
        {
            // Builds 32 entries with ids "1" to "32", so index p holds id p+1, and team rows past
            // index 31 have no entry.
            for (int i = 1; i <= 32; i++)
            {
                PlayerViewModel pvm = new PlayerViewModel(i.ToString(), "0");
                lstVM.Add(pvm);
            }
            
        }

        public override void OnStart()
        {
            base.OnStart();

            // Handlers are attached here and detached in OnStop, so repeated start and stop cycles
            // do not subscribe them twice.
            refresher.Refresh += Refresher_Refresh;
            adapter.ItemClick += Adapter_ItemClick;

            if (ViewModel.Players.Count == 0)
                ViewModel.LoadPlayerCommand.Execute(null);

            if (TeamViewModel.Teams.Count == 0)
                TeamViewModel.LoadPTeamCommand.Execute(null);

            // Only player view models whose lists are still empty are asked to load, so returning
            // to the screen keeps data already fetched.
            foreach (var item in lstVM)
            {
                if (item.Players.Count == 0)
                    item.LoadPlayerCommand.Execute(null);
            }
            

        }

        public override void OnStop()
        {
            base.OnStop();

            refresher.Refresh -= Refresher_Refresh;
            adapter.ItemClick -= Adapter_ItemClick;
        }

        private void Adapter_ItemClick(object sender, RecyclerClickEventArgs e)
        {
            // e.Position indexes the horizontal player list; the player view model is serialized
            // to JSON and passed under the "data" extra.
            var data = ViewModel.Players[e.Position];
            var intent = new Android.Content.Intent(Activity, typeof(BrowseItemDetailActivity));
            intent.PutExtra("data", JsonConvert.SerializeObject(data));
            StartActivity(intent);
        }

        void Refresher_Refresh(object sender, EventArgs e)
        {
            ViewModel.LoadPlayerCommand.Execute(null);
            // The spinner is cleared as soon as the command returns, and the list itself redraws
            // through the adapter's CollectionChanged handler.
            refresher.Refreshing = false;
        }

        public void BecameVisible()
        {
        }

        public static int calculateNoOfColumns(Android.Content.Context context)
        {
            Android.Util.DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;
            float dpWidth = displayMetrics.WidthPixels / displayMetrics.Density;
            int scalingFactor = 232;
            // Divides the width in dp by 232 and truncates; for example, 1080 px at density 2.625
            // is 411.4 dp, giving 1 column, and screens narrower than 232 dp give 0.
            int noOfColumns = (int)(dpWidth / scalingFactor);
            return noOfColumns;
        }
    }
}
