/*
 * Shows one slide made of a title text and an image loaded from a URL. The two-argument
 * constructor stores both strings in the Arguments bundle. OnCreate copies them into the fields,
 * and OnCreateView binds them to the inflated layout. OnCreate must therefore run before the view
 * is built.
 */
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
    public class SliderFragment : Android.Support.V4.App.Fragment, IFragmentVisible
    {
        string title;
        string imgurl;

        /// <summary>
        /// The system recreates the fragment through the parameterless constructor, so title and
        /// imgurl travel in Arguments, which it restores, and OnCreate reads them back.
        /// </summary>
        public SliderFragment() { }
        public SliderFragment(string title, string imgurl)
        {
            Arguments = new Bundle();
            Arguments.PutString("title", title);
            Arguments.PutString("imgurl", imgurl);
        }
        public void BecameVisible()
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // These values are read from Arguments rather than from constructor fields, so they
            // are still present after the system restores the fragment.
            title = Arguments.GetString("title");
            imgurl = Arguments.GetString("imgurl");
            base.OnCreate(savedInstanceState);
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = null;
            // If a NullReferenceException occurs here, it is caught and view is returned as it
            // stood. That is null if inflation had not finished, otherwise the layout with
            // whatever had been bound.
            try
            {
                view = inflater.Inflate(Resource.Layout.fragment_slider, container, false);

                view.FindViewById<TextView>(Resource.Id.textView2).SetText(title, TextView.BufferType.Normal);
                // Glide loads imgurl into the image view using the fragment's Context.
                Glide.With(Context).Load(imgurl).Into(view.FindViewById<ImageView>(Resource.Id.imageView));

            }
            catch (System.NullReferenceException)
            {

            }
            return view;

        }
    }
}
