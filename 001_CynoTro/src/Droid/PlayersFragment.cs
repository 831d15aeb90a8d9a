/*
 * Shows a horizontal list of star players backed by a fresh PlayerViewModel that is created with
 * each view. The fragment loads that view model in OnStart when it is empty, reloads it on
 * pull-to-refresh, and opens a detail activity with the tapped player serialized to JSON. Event
 * handlers are attached in OnStart and detached in OnStop.
 */
using System;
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
    public class PlayersFragment : Android.Support.V4.App.Fragment, IFragmentVisible
    {
        private StarPlayersAdapter adapter;
        private SwipeRefreshLayout refresher;
        private LinearLayoutManager ll;
        private ProgressBar progress;
        private RecyclerView recyclerView;

        public static PlayersFragment NewInstance() =>
            new PlayersFragment { Arguments = new Bundle() };

        /// <summary>
        /// Static, so it is shared across instances and replaced each time OnCreateView runs.
        /// </summary>
        public static PlayerViewModel ViewModel { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);


        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ViewModel = new PlayerViewModel("", "");
            // Reuses the same layout as PlayerFragment, but only the player list is given an
            // adapter here.
            var view = inflater.Inflate(Resource.Layout.FragmentPlayer, container, false);

            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.playerRecyclerview);

            ll = new LinearLayoutManager(Activity, LinearLayoutManager.Horizontal, false);

            recyclerView.SetLayoutManager(ll);
            recyclerView.HasFixedSize = true;
            recyclerView.SetAdapter(adapter = new StarPlayersAdapter(Activity, ViewModel));
            recyclerView.AddOnScrollListener(new RecyclerScroll());

            refresher = view.FindViewById<SwipeRefreshLayout>(Resource.Id.newsRefresher);
            refresher.SetColorSchemeResources(Resource.Color.colorAccent);

            progress = view.FindViewById<ProgressBar>(Resource.Id.progressBar);
            progress.Visibility = ViewStates.Gone;

            return view;
        }

        public override void OnStart()
        {
            base.OnStart();

            refresher.Refresh += Refresher_Refresh;
            adapter.ItemClick += Adapter_ItemClick;

            // Loads only when the list is empty, so returning to the screen keeps data already
            // fetched.
            if (ViewModel.Players.Count == 0)
                ViewModel.LoadPlayerCommand.Execute(null);
        }

        public override void OnStop()
        {
            base.OnStop();

            refresher.Refresh -= Refresher_Refresh;
            adapter.ItemClick -= Adapter_ItemClick;
        }

        private void Adapter_ItemClick(object sender, RecyclerClickEventArgs e)
        {
            // The tap position indexes the same Players collection that the adapter binds from.
            var data = ViewModel.Players[e.Position];
            var intent = new Android.Content.Intent(Activity, typeof(BrowseItemDetailActivity));
            intent.PutExtra("data", JsonConvert.SerializeObject(data));
            StartActivity(intent);
        }

        void Refresher_Refresh(object sender, EventArgs e)
        {
            ViewModel.LoadPlayerCommand.Execute(null);
            // The spinner stops as soon as the command returns, and new rows appear through the
            // adapter's CollectionChanged handler.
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
            // For example, a width of 360 dp divided by 232 is 1.55, which is truncated to 1
            // column.
            int noOfColumns = (int)(dpWidth / scalingFactor);
            return noOfColumns;
        }
    }
}
