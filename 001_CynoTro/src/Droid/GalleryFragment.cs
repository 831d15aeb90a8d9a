/*
 * Builds the gallery tab from two RecyclerViews: a picture grid over the shared App.galdata view
 * model, and a vertical list of video previews over a VideoViewModel created with each view.
 * OnCreateView wires the views and adapters. OnStart hooks the pull-to-refresh and tap handlers
 * and starts loading whichever collection is still empty, and OnStop unhooks the same handlers.
 * OnDestroyView releases the picture adapter's subscription to the shared collection, which
 * outlives the view. A tapped picture sends the whole picture list as JSON, with its index, to
 * SliderActivity.
 */
using System;
using CynoTro.Models;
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
using Android.Gms.Common.Apis;
using Android.Util;
using Android.Graphics;

namespace CynoTro.Droid
{
    /// <summary>
    /// Gallery tab: a two-column picture grid backed by the shared App.galdata view model, and the
    /// videos' preview images below it; tapping a picture opens SliderActivity.
    /// </summary>
    public class GalleryFragment : Android.Support.V4.App.Fragment, IFragmentVisible
    {
        public static GalleryFragment NewInstance() =>
            new GalleryFragment { Arguments = new Bundle() };

        GalItemsAdapter adapter;
        VdoItemsAdapter adapter1;
        SwipeRefreshLayout refresher;
        GridLayoutManager gl;
        LinearLayoutManager ll;
        ProgressBar progress;
        private Android.Support.V7.Widget.RecyclerView recyclerView;
        private Android.Support.V7.Widget.RecyclerView recyclerView1;
        /// <summary>
        /// Static, so every instance of this fragment sees the view models set by the view created
        /// last.
        /// </summary>
        public static GalleryViewModel ViewModel { get; set; }
        public static VideoViewModel VdoViewModel { get; set; }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            ViewModel = App.galdata;
            var view = inflater.Inflate(Resource.Layout.Gallery, container, false);
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
            recyclerView1 = view.FindViewById<RecyclerView>(Resource.Id.recyclerView1);
            int columns = int.Parse(GetText(Resource.String.image_column_count));
            gl = new GridLayoutManager(Activity, 2);
            recyclerView.SetLayoutManager(gl);
            // HasFixedSize tells RecyclerView that changes to its items don't change its own size,
            // so it can skip relaying out itself when they change.
            recyclerView.HasFixedSize = true;
            recyclerView.SetAdapter(adapter = new GalItemsAdapter(Activity, ViewModel));
            recyclerView.AddOnScrollListener(new RecyclerScroll());
            VdoViewModel = new VideoViewModel();
            ll = new LinearLayoutManager(Activity);
            recyclerView1.SetLayoutManager(ll);
            recyclerView1.SetAdapter(adapter1 = new VdoItemsAdapter(Activity, VdoViewModel));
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
            adapter.ItemClick += Adapter_ItemClick;
            // Only an empty collection triggers a load, so coming back to the tab keeps pictures
            // already fetched; pull-to-refresh reloads them.
            if (ViewModel.Picture.Count == 0)
            {
                App.galdata.LoadImageCommand.Execute(null);
                // Re-reads App.galdata after the load has started, so ViewModel follows that field
                // if it now refers to another view model.
                ViewModel = App.galdata;
            }
            if (VdoViewModel.Video.Count == 0)
                VdoViewModel.LoadVideoCommand.Execute(null);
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
            // The shared App.galdata collection lives longer than this view; without Release it
            // would keep calling into an adapter whose views are gone.
            adapter.Release();
        }
        private void Adapter_ItemClick(object sender, RecyclerClickEventArgs e)
        {
            var item = ViewModel.Picture[e.Position];
            Intent i = new Intent(Activity, typeof(SliderActivity));
            i.PutExtra("currentposition", e.Position);
            // The whole list goes with the index so SliderActivity can page through every picture
            // starting at the tapped one; both sides rely on the "data" and "currentposition"
            // keys.
            i.PutExtra("data", Newtonsoft.Json.JsonConvert.SerializeObject(ViewModel.Picture));
            Activity.StartActivity(i);


        }
        private void Adapter1_ItemClick(object sender, RecyclerClickEventArgs e)
        {

        }
        private void Refresher_Refresh(object sender, EventArgs e)
        {
            App.galdata.LoadImageCommand.Execute(null);
            ViewModel = App.galdata;
            VdoViewModel.LoadVideoCommand.Execute(null);
            // The spinner is cleared as soon as the load commands have been started, not when
            // their data arrives.
            refresher.Refreshing = false;
        }
        public void BecameVisible()
        {
        }
        /// <summary>
        /// Gives how many 232 dp wide columns fit across the screen: pixel width divided by density
        /// is the width in dp, and the cast truncates. For example, 1080 px at density 2.625 gives
        /// about 411 dp, and 411 / 232 truncates to 1; a screen narrower than 232 dp gives 0.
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
