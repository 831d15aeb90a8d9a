/*
 * Hosts a pager of four fixed video pages. VideoAdapter hard-codes four titles and, for each
 * position, a VideoFragment built with the activity's context, a page label and a video address.
 * The length of titles sets the page count, and GetItem covers exactly those four positions.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Android.Webkit;
using CynoTro.Droid.Fragments;
using Android.Support.V7.App;

namespace CynoTro.Droid
{
    /// <summary>
    /// Rotation and size changes are handled in place instead of recreating the activity and its
    /// pager.
    /// </summary>
    [Activity(Label = "VideoActivity", LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = (ConfigChanges.ScreenSize | ConfigChanges.Orientation), ScreenOrientation = ScreenOrientation.FullUser)]
    public class VideoActivity : AppCompatActivity
    {
        ViewPager viewpager;
        VideoAdapter sadapter;
        WebView webV;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.VideoHost);
            viewpager = FindViewById<ViewPager>(Resource.Id.pager);
            viewpager.Adapter = sadapter = new VideoAdapter(this, SupportFragmentManager);
        }
    }
    class VideoAdapter : Android.Support.V4.App.FragmentStatePagerAdapter
    {
        /// <summary>
        /// Its length sets Count, so a page added here also needs a matching case in GetItem.
        /// </summary>
        string[] titles = new[] { "Slide1", "Slide2", "Slide3", "Slide4" };
        private Android.Content.Context context;
        public override int Count => titles.Length;
        public VideoAdapter(Android.Content.Context context,Android.Support.V4.App.FragmentManager fm) : base(fm)
        {
            this.context = context;
        }
        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            // The pager titles come from this array, while each VideoFragment gets its own label,
            // such as "Slide 1".
            return new Java.Lang.String(titles[position]);
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            switch (position)
            {
                case 0: return new VideoFragment(context,"Slide 1", "http://techslides.com/demos/sample-videos/small.mp4");
                case 1: return new VideoFragment(context, "Slide 2", "https://youtu.be/GBd0HmHFTnM");
                case 2: return new VideoFragment(context, "Slide 3","http://techslides.com/demos/sample-videos/small.mp4");
                case 3: return new VideoFragment(context, "Slide 4","http://techslides.com/demos/sample-videos/small.mp4");
                // Reached only for a position past the four pages, which Count never reports.
                default: return null;
            }
        }
        public override int GetItemPosition(Java.Lang.Object frag)
        {
            // Every page counts as changed on NotifyDataSetChanged, so the pager rebuilds them
            // all.
            return PositionNone;
        }
    }
}
