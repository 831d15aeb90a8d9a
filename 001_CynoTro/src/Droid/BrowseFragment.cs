/*
 * Shows the news list in a RecyclerView with swipe-to-refresh and a search box, and opens a detail
 * activity for a tapped item. OnCreateView uses the shared App.newsdata view model when it is
 * present, builds the adapter over it and sends search text to the adapter's filter. OnStart and
 * OnStop pair the refresh and click subscriptions, so a restarted fragment holds each handler
 * once. OnStart also starts a load when the list is empty. OnDestroyView detaches the adapter from
 * the list's change events.
 */
using System;

using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

using CynoTro.Droid.Helpers;

using Newtonsoft.Json;

namespace CynoTro.Droid
{
    public class BrowseFragment : Fragment, IFragmentVisible
    {
        private BrowseItemsAdapter adapter;
        private SwipeRefreshLayout refresher;
        private LinearLayoutManager ll;
        private ProgressBar progress;
        private RecyclerView recyclerView;

        public static BrowseFragment NewInstance()
        {
            var browseFragment = new BrowseFragment { Arguments = new Bundle() };

            return browseFragment;
        }

        /// <summary>
        /// Static, so every BrowseFragment instance and the click handler read the same view model;
        /// it is reassigned whenever a load runs.
        /// </summary>
        public static ItemsViewModel ViewModel { get; set; }
        public static NewsDetailViewModel DtlViewModel { get; set; }
        public SearchView srch { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        /// <summary>
        /// Create view
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Reusing the app-wide view model means a recreated view shows the items already held
            // there.
            if (App.newsdata != null)
            {
                ViewModel = App.newsdata;
            }
            else
            {
                ViewModel = new ItemsViewModel();
            }

            var view = inflater.Inflate(Resource.Layout.BrowseFragment, container, false);

            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.BrowseItemsRecyclerView);
            srch = view.FindViewById<SearchView>(Resource.Id.srch);
            // The filter keeps the loaded list itself, so a query after one that matched nothing
            // filters the whole list again; before a load there is nothing to filter.
            srch.QueryTextChange += delegate (object s, SearchView.QueryTextChangeEventArgs e)
            {
                this.adapter.Filter.InvokeFilter(e.NewText);
            };
            ll = new LinearLayoutManager(Activity);
            recyclerView.SetLayoutManager(ll);
            recyclerView.HasFixedSize = true;
            recyclerView.SetAdapter(adapter = new BrowseItemsAdapter(Activity, ViewModel));
            recyclerView.AddOnScrollListener(new RecyclerScroll());


            refresher = view.FindViewById<SwipeRefreshLayout>(Resource.Id.swiperefresher);
            refresher.SetColorSchemeResources(Resource.Color.colorAccent);

            progress = view.FindViewById<ProgressBar>(Resource.Id.pbProgressBar);
            progress.Visibility = ViewStates.Gone;

            
            return view;
        }

        public override void OnStart()
        {
            base.OnStart();

            refresher.Refresh += Refresher_Refresh;
            adapter.ItemClick += Adapter_ItemClick;

            // Loads only when nothing is held yet, so coming back to the fragment does not reload.
            if (ViewModel.News.Count == 0)
            {
                App.newsdata.LoadNewsCommand.Execute(null);
                ViewModel = App.newsdata;
            }

        }

        public override void OnStop()
        {
            base.OnStop();

            refresher.Refresh -= Refresher_Refresh;

            adapter.ItemClick -= Adapter_ItemClick;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            adapter.Release();
        }
        /// <summary>
        /// Open news details
        /// </summary>
        private void Adapter_ItemClick(object sender, RecyclerClickEventArgs e)
        {
            // e.Position is the holder's adapter position read at tap time and indexes
            // ViewModel.News; the chosen item goes to the detail activity as JSON under the "data"
            // extra.
            var news = ViewModel.News[e.Position];
            var intent = new Intent(Activity, typeof(BrowseItemDetailActivity));
            intent.PutExtra("data", JsonConvert.SerializeObject(news));
            Activity.StartActivity(intent);
        }
        /// <summary>
        /// Refresh
        /// </summary>
        private void Refresher_Refresh(object sender, EventArgs e)
        {
            App.newsdata.LoadNewsCommand.Execute(null);
            ViewModel = App.newsdata;
            // Refreshing is switched off right after the load command is executed.
            refresher.Refreshing = false;
            // Emptying the query raises QueryTextChange, so the filter runs again with empty text.
            srch.SetQuery("", true);
        }

        public void BecameVisible()
        {

        }

        /// <summary>
        /// Converts the screen width to density-independent pixels and divides by 232 dp per
        /// column, truncating. For example, 1440 px at density 2 is 720 dp, which gives 3 columns;
        /// a screen narrower than 232 dp gives 0.
        /// </summary>
        public static int calculateNoOfColumns(Context context)
        {
            DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;
            var dpWidth = displayMetrics.WidthPixels / displayMetrics.Density;
            int noOfColumns = (int)(dpWidth / 232);
            
            return noOfColumns;
        }
    }
}
