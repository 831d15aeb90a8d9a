using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Bumptech.Glide;
using CynoTro.Shared;

using Java.Lang;

namespace CynoTro.Droid.Fragments
{
    public class VideoFragment : Android.Support.V4.App.Fragment, IFragmentVisible
    {
        string title;
        string imgurl;
        VideoView vdoV;
        Button playBtn;
        Context context;


        /// <summary>
        /// The system recreates the fragment through the parameterless constructor, so title and
        /// imgurl travel in Arguments, which it restores, and OnCreate reads them back; context is
        /// then the attached activity.
        /// </summary>
        public VideoFragment() { }
        public VideoFragment(Context context, string title, string imgurl)
        {
            Arguments = new Bundle();
            Arguments.PutString("title", title);
            Arguments.PutString("imgurl", imgurl);
            this.context = context;
        }
        public void BecameVisible()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            title = Arguments.GetString("title");
            imgurl = Arguments.GetString("imgurl");
            base.OnCreate(savedInstanceState);
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.fragment_video, container, false);
            vdoV = view.FindViewById<VideoView>(Resource.Id.videoView);
            playBtn = view.FindViewById<Button>(Resource.Id.playbtm);
            // Uses the Context passed to the constructor, else (when recreated) the one the fragment
            // is attached to.
            MediaController mediaController = new MediaController(context ?? Activity);

            view.FindViewById<TextView>(Resource.Id.textView2).SetText(title, TextView.BufferType.Normal);
            vdoV.SetVideoURI(Android.Net.Uri.Parse(imgurl));
            vdoV.SetMediaController(mediaController);
           




            return view;

        }
    }

}
