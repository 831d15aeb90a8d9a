/*
 * Shows the shared fixture list in a RecyclerView, with a search box and pull-to-refresh.
 * OnCreateView points the static ViewModel at App.fixdata, builds the adapter over it and sends
 * the search text to the adapter's filter. OnStart subscribes the refresh and row-click handlers
 * and loads fixtures only when the list is empty, and OnStop unsubscribes them. A row tap
 * serializes that fixture to JSON and opens the detail activity, and a swipe reloads both
 * App.fixdata and App.fixdata3.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using CynoTro.CustomViews;
using CynoTro.Droid.Helpers;
using Android.Widget;
using Android.Support.V4.Widget;
using Android.Util;
using Newtonsoft.Json;
using CynoTro.Droid;
using CynoTro;

namespace CynoTro.Droid
{
    public class FixtureFragment : Android.Support.V4.App.Fragment, IFragmentVisible
    {
        
        FixtureItemsAdapter adapter;
        SwipeRefreshLayout refresher;
		LinearLayoutManager ll;
        ProgressBar progress;
        RecyclerView recyclerView;
        public static FixtureFragment NewInstance() =>
            new FixtureFragment { Arguments = new Bundle() };

        /// <summary>
        /// Static, so every instance shares it; each OnCreateView reassigns it to App.fixdata, and
        /// Adapter_ItemClick indexes into it by adapter position.
        /// </summary>
        public static FixtureViewModel ViewModel { get; set; }


        public Android.Widget.SearchView srch { get; set; }
		public FixtureFragment()
        {
           

        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
           
        }
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container,
                                                        Bundle savedInstanceState)
        {
            ViewModel = App.fixdata;
            var view = inflater.Inflate(Resource.Layout.fragment_browse, container, false);
		    recyclerView = view.FindViewById<RecyclerView>(Resource.Id.testtwo);
            srch = view.FindViewById<Android.Widget.SearchView>(Resource.Id.brow_searcher);
            // The lambda reads adapter only when the text changes, so assigning the adapter a few
            // lines below is early enough.
            srch.QueryTextChange += (s, e) => adapter.Filter.InvokeFilter(e.NewText);
			ll = new LinearLayoutManager(Activity);
            recyclerView.SetLayoutManager(ll);
            recyclerView.HasFixedSize = true;
            // seq 1 makes the adapter use FilterHelper, and nostadium false keeps the stadium line
            // visible on every card.
            recyclerView.SetAdapter(adapter = new FixtureItemsAdapter(base.Activity, ViewModel, false, 1));
            recyclerView.AddOnScrollListener(new CynoTro.Droid.Helpers.RecyclerScroll());
            adapter.NotifyDataSetChanged();
            refresher = view.FindViewById<SwipeRefreshLayout>(Resource.Id.refresher);
            refresher.SetColorSchemeResources(Resource.Color.background_color_accent);
            progress = view.FindViewById<ProgressBar>(Resource.Id.progressBar);
            progress.Visibility = ViewStates.Gone;
            return view;
        }


        public override void OnStart()
        {
            base.OnStart();
            refresher.Refresh += Refresher_Refresh;
            adapter.ItemClick += Adapter_ItemClick;
            // Loads only when nothing is held yet, so returning to the fragment reuses fixtures
            // already in App.fixdata.
            if (App.fixdata.Fixtures.Count == 0)
            {
                App.fixdata.LoadFixtureCommand.Execute(null);
            }
            else
            {
                progress.Visibility = ViewStates.Gone;
            }
        }
        public override void OnResume()
        {
            base.OnResume();
            // OnStart has already subscribed, so removing first leaves exactly one Refresh handler
            // and a swipe does not reload twice.
            refresher.Refresh -= Refresher_Refresh;
            refresher.Refresh += Refresher_Refresh;
        }

        public override void OnStop()
        {
            base.OnStop();
            refresher.Refresh -= Refresher_Refresh;
            adapter.ItemClick -= Adapter_ItemClick;
        }

        void Adapter_ItemClick(object sender, RecyclerClickEventArgs e)
        {
            var item = ViewModel.Fixtures[e.Position];
            var intent = new Intent(base.Activity, typeof(BrowseItemDetailActivity));
            // The detail activity receives the whole fixture as JSON under the "data" extra.
            intent.PutExtra("data", JsonConvert.SerializeObject(item));
            Activity.StartActivity(intent);
        }

		public void Refresher_Refresh(object sender, EventArgs e)
		{
            App.fixdata.LoadFixtureCommand.Execute(null);
            App.fixdata3.LoadFixtureCommand.Execute(null);
			// Only a real swipe passes a sender; a call with a null sender reloads without
			// stopping the spinner or resetting the search text.
			if (sender != null)
            {
				refresher.Refreshing = false;
                srch.SetQuery("", true);
			}
		}

		public void updateAdapter()
		{
			

		}

        public void BecameVisible()
        {

        }
  

        /// <summary>
        /// Divides the screen width in dp by 232 and truncates. For example, 1080 px at density 2.0
        /// is 540 dp, and 540 / 232 = 2.33, giving 2 columns; screens narrower than 232 dp give 0.
        /// </summary>
        public static int calculateNoOfColumns(Android.Content.Context context)
        {
            DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;
            float dpWidth = displayMetrics.WidthPixels / displayMetrics.Density;
            var scalingFactor = 232;
            var columnCount = (int)(dpWidth / scalingFactor);
            return columnCount;
        }

    }
}
