using Android.OS;
using Android.Support.V7.App;

namespace CynoTro.Droid
{
    /// <summary>
    /// Base of the app's activities: shows the layout the subclass names in LayoutResource, so a subclass
    /// can look up its views right after base.OnCreate, and makes the layout's toolbar (my_toolbar), when
    /// it has one, the action bar.
    /// </summary>
    public abstract class BaseActivity : AppCompatActivity
    {
        protected abstract int LayoutResource { get; }

        public Android.Support.V7.Widget.Toolbar Toolbar { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(LayoutResource);
            Toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.my_toolbar);
            if (Toolbar != null)
            {
                SetSupportActionBar(Toolbar);
            }
        }
    }
}
