/*
 * Shows a searchable vertical list of stadiums backed by the app-wide StadiumViewModel in
 * App.venudata. Search text goes through the adapter's filter, which rewrites the view model's
 * Stadiums collection. OnStart hooks the refresh and click handlers and loads when the list is
 * empty, OnStop unhooks them, and OnDestroyView detaches the adapter from the shared view model. A
 * tapped stadium is passed as JSON to a details activity.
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
using SearchView = Android.Widget.SearchView;

namespace CynoTro.Droid
{
    public class StadiumFragment : Android.Support.V4.App.Fragment, IFragmentVisible
    {
        private StadiumsAdapter adapter;
        private SwipeRefreshLayout refresher;
        private LinearLayoutManager ll;
        private ProgressBar progress;
        private RecyclerView recyclerView;

        public static StadiumFragment NewInstance() =>
            new StadiumFragment {Arguments = new Bundle()};

        /// <summary>
        /// Points at the shared App.venudata object, so data loaded or filtered here is seen by
        /// anything else that uses it.
        /// </summary>
        public static StadiumViewModel ViewModel { get; set; }

        public SearchView srch { get; set; }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ViewModel = App.venudata;

            var view = inflater.Inflate(Resource.Layout.StadiumList, container, false);

            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.stadiumRecyclerview);

            srch = view.FindViewById<SearchView>(Resource.Id.SearchView);

            // The filter keeps the loaded list itself, so a query after one that matched nothing
            // filters the whole list again; before a load there is nothing to filter.
            srch.QueryTextChange += (s, e) =>
            {
                adapter.Filter.InvokeFilter(e.NewText);
            };

            ll = new LinearLayoutManager(Activity);
            recyclerView.SetLayoutManager(ll);
            recyclerView.HasFixedSize = true;
            recyclerView.SetAdapter(adapter = new StadiumsAdapter(Activity, ViewModel));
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

            // Loads only when the list is empty; after the load command, the view model is read
            // again from App.venudata.
            if (ViewModel.Stadiums.Count == 0)
            {
                App.venudata.LoadStadiumCommand.Execute(null);
                ViewModel = App.venudata;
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
            // The shared view model remains after this view is gone, so the adapter's
            // CollectionChanged handler is removed here. Without this, each new view would add
            // another handler to the same collection.
            adapter.Release();
        }

        private void Adapter_ItemClick(object sender, RecyclerClickEventArgs e)
        {
            // Because filtering replaces the contents of Stadiums, the tap position matches the
            // row as shown after a search.
            var data = ViewModel.Stadiums[e.Position];
            var intent = new Android.Content.Intent(Activity, typeof(StadiumDetailsActivity));
            intent.PutExtra("data", JsonConvert.SerializeObject(data));
            StartActivity(intent);
        }

        void Refresher_Refresh(object sender, EventArgs e)
        {
            App.venudata.LoadStadiumCommand.Execute(null);
            ViewModel = App.venudata;
            refresher.Refreshing = false;
            // Clearing the query with submit raises QueryTextChange with empty text, so the filter
            // runs again over the reloaded list.
            srch.SetQuery("",true);
        }

        public void BecameVisible()
        {
        }

        public static int calculateNoOfColumns(Android.Content.Context context)
        {
            Android.Util.DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;
            float dpWidth = displayMetrics.WidthPixels / displayMetrics.Density;
            int scalingFactor = 232;
            // For example, 411 dp divided by 232 is 1.77, which is truncated to 1 column.
            int noOfColumns = (int)(dpWidth / scalingFactor);
            return noOfColumns;
        }
    }
}
