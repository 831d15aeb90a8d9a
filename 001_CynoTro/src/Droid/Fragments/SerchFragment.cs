/*
 * A fragment with no behavior of its own: OnCreate and OnCreateView only defer to
 * Android.App.Fragment, and the base OnCreateView returns no view, so the fragment shows nothing.
 */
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
    public class SerchFragment : Android.App.Fragment
    {
        public override void OnCreate(Bundle savedInstanceState)
        {

            base.OnCreate(savedInstanceState);
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);

        }

    }
}
