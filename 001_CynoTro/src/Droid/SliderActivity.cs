/*
 * Shows pictures full screen in a swipeable pager. OnCreate reads the JSON picture list and the
 * start index that GalleryFragment puts in the intent. It copies the list into an
 * ObservableCollection for SliderAdapter, which builds one SliderFragment per picture from its
 * title and full image address. The pager opens on the given index. Each newly selected page is
 * told it became visible if its fragment implements IFragmentVisible.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Newtonsoft.Json;
using static Android.Support.V4.View.ViewPager;
using CynoTro.Droid.Fragments;
using CynoTro.Models;
using System.Collections.ObjectModel;
using Android.Support.V7.App;

namespace CynoTro.Droid
{
    /// <summary>
    /// Listing ScreenSize and Orientation keeps the activity alive on rotation instead of
    /// recreating it, so the parsed list and pager state stay; SingleTop reuses an instance already
    /// on top.
    /// </summary>
    [Activity(Label = "SliderActivity", LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = (ConfigChanges.ScreenSize | ConfigChanges.Orientation), ScreenOrientation = ScreenOrientation.FullUser)]
    [MetaData("android.support.PARENT_ACTIVITY", Value = ".MainActivity")]
    public class SliderActivity : AppCompatActivity, View.IOnTouchListener
    {
        ViewPager viewpager;
        SliderAdapter sadapter;
        private ObservableCollection<Picture> Pictures { get; set; }
        IEnumerable<Picture> pictures;
        int curpos;
        GestureDetector _gestureDetector;
        ImageButton imgbtn;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.SliderHost);
            imgbtn = FindViewById<ImageButton>(Resource.Id.imageBtnBack);
            // The back button finishes only this activity and returns to whatever launched it.
            imgbtn.Click += delegate { Finish(); };
            pictures = JsonConvert.DeserializeObject<IEnumerable<CynoTro.Models.Picture>>(Intent.GetStringExtra("data"));
            Pictures = new ObservableCollection<Picture>();
            Pictures.Clear();
            foreach (var item in pictures)
            {
                Pictures.Add(item);
            }
            // When the extra is missing, the pager opens on the first picture.
            curpos = Intent.GetIntExtra("currentposition", 0);
            viewpager = FindViewById<ViewPager>(Resource.Id.pager);
            sadapter = new SliderAdapter(this, SupportFragmentManager, Pictures, curpos);
            viewpager.Adapter = sadapter;
            // Keeps two pages on each side of the current one alive, so nearby pictures are ready
            // when swiped to.
            viewpager.OffscreenPageLimit = 2;
            // Passing false jumps straight to the tapped picture without a scroll animation.
            viewpager.SetCurrentItem(curpos, false);
            viewpager.PageSelected += (sender, args) =>
            {
                // InstantiateItem returns the fragment already held for that position or builds
                // one through GetItem; the as cast and ?. skip fragments that don't implement
                // IFragmentVisible.
                var fragment = sadapter.InstantiateItem(viewpager, args.Position) as IFragmentVisible;
                fragment?.BecameVisible();
            };
        }
        public bool OnTouch(View v, MotionEvent e)
        {
            // Returning false leaves the touch unconsumed, so the views beneath still handle it.
            return false;
        }
        static int SWIPE_MIN_DISTANCE = 120;
        static int SWIPE_MAX_OFF_PATH = 250;
        static int SWIPE_THRESHOLD_VELOCITY = 200;
    }
    class SliderAdapter : Android.Support.V4.App.FragmentStatePagerAdapter
    {
        int curpos;
        public override int Count => Pictures.Count;
        public ObservableCollection<Picture> Pictures { get; set; }
        public SliderAdapter(Android.Content.Context context, Android.Support.V4.App.FragmentManager fm, ObservableCollection<Picture> Pictures, int curpos) : base(fm)
        {
            this.Pictures = Pictures;
            this.curpos = curpos;
        }
        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return new Java.Lang.String(Pictures[position].Title);
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            var item = Pictures[position];
            // FragmentStatePagerAdapter calls this only when it holds no live or saved fragment
            // for the position.
            return new SliderFragment(item.Title, item.FullImageUrl);
        }
        public override int GetItemPosition(Java.Lang.Object frag)
        {
            // PositionNone makes the pager treat every page as changed on NotifyDataSetChanged, so
            // all pages are rebuilt from the current list.
            return PositionNone;
        }
    }
}
