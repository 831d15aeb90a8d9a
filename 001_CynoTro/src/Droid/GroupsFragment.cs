/*
 * Builds the groups tab: a vertical list of group standings, with a search box that filters it and
 * pull-to-refresh that reloads it. Each created view gets a new GroupViewModel, stored in the
 * static ViewModel, and a GroupItemsAdapter over it. OnStart hooks the refresh and tap handlers
 * and loads groups when the list is empty; OnStop unhooks both. Typing in the search box runs the
 * adapter's filter with the new text. A tap sends the chosen group as JSON to
 * BrowseItemDetailActivity.
 */
using System;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.OS;
using Android.Views;
using Android.App;
using CynoTro.Droid.Fragments;
using Android.Content;
using Android.Widget;
using Android.Support.V4.Widget;
using CynoTro.Droid.Helpers;
using Newtonsoft.Json;
using Android.Util;

namespace CynoTro.Droid
{
    public class GroupsFragment : Android.Support.V4.App.Fragment, IFragmentVisible
    {
        public static GroupsFragment NewInstance() =>
            new GroupsFragment { Arguments = new Bundle() };

        GroupItemsAdapter adapter;
        SwipeRefreshLayout refresher;
        LinearLayoutManager ll;
        ProgressBar progress;
        private Android.Support.V7.Widget.RecyclerView recyclerView;
        public Android.Widget.SearchView srch;
        public static GroupViewModel ViewModel { get; set; }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // A new view model for each view means a recreated view starts empty, and OnStart then
            // loads it again.
            ViewModel = new GroupViewModel("");
            var view = inflater.Inflate(Resource.Layout.Groups, container, false);
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerview);
            srch = view.FindViewById<Android.Widget.SearchView>(Resource.Id.grpsrch);
            srch.QueryTextChange += delegate (object s, Android.Widget.SearchView.QueryTextChangeEventArgs e)
            {
                // The Filter property builds its filter on each access, so every change of text
                // runs through a fresh one.
                adapter.Filter.InvokeFilter(e.NewText);
            };
            ll = new LinearLayoutManager(this.Activity);
            recyclerView.SetLayoutManager(ll);
            recyclerView.HasFixedSize = true;
            recyclerView.SetAdapter(adapter = new GroupItemsAdapter(Activity, ViewModel, false));
            recyclerView.AddOnScrollListener(new RecyclerScroll());
            adapter.NotifyDataSetChanged();
            refresher = view.FindViewById<SwipeRefreshLayout>(Resource.Id.refresher);
            refresher.SetColorSchemeResources(new[] { Resource.Color.red_color });
            progress = view.FindViewById<ProgressBar>(Resource.Id.progressbar);
            progress.Visibility = ViewStates.Gone;
            return view;
        }
        public override void OnStart()
        {
            base.OnStart();
            refresher.Refresh += Refresher_Refresh;
            // MainActivity's PageSelected calls OnStart again on each visit to the tab, so the tap
            // handler is removed before it is added, as it must be attached once.
            adapter.ItemClick -= Adapter_ItemClick;
            adapter.ItemClick += Adapter_ItemClick;
            // Only an empty list triggers a load, so returning to the tab keeps the groups already
            // fetched.
            if (ViewModel.Groups.Count == 0)
            {
                ViewModel.LoadGroupCommand.Execute(null);
            }
            else { progress.Visibility = ViewStates.Gone; }
        }
        
        public override void OnStop()
        {
            base.OnStop();
            refresher.Refresh -= Refresher_Refresh;
            adapter.ItemClick -= Adapter_ItemClick;
        }
        /// <summary>
        /// A tapped group row opens the detail screen; the team names and flags open the team's own.
        /// </summary>
        private void Adapter_ItemClick(object sender, RecyclerClickEventArgs e)
        {
            var item = ViewModel.Groups[e.Position];
            Intent i = new Intent(Activity, typeof(BrowseItemDetailActivity));
            // The group travels as JSON under "data", so the detail screen gets a serialized copy
            // rather than the object held in this list.
            i.PutExtra("data", JsonConvert.SerializeObject(item));
            Activity.StartActivity(i);
        }

        private void Refresher_Refresh(object sender, EventArgs e)
        {
            ViewModel.LoadGroupCommand.Execute(null);
            // The spinner is cleared as soon as the load has been started, not when its data
            // arrives.
            refresher.Refreshing = false;
            // Clearing the query fires QueryTextChange with empty text, so the filter runs again
            // with no search text; passing true also submits the empty query.
            srch.SetQuery("", true);
        }
        public void BecameVisible()
        {
        }
        /// <summary>
        /// Same calculation as the gallery tab: screen width in dp divided by 232, truncated, so
        /// about 411 dp gives 1.
        /// </summary>
        public static int calculateNoOfColumns(Context context)
        {
            DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;
            float dpWidth = displayMetrics.WidthPixels / displayMetrics.Density;
            int columns = (int)(dpWidth / 232);
            return columns;
        }
    }
}
