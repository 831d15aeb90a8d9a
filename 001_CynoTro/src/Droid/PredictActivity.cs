using Android.App;
using Android.OS;

namespace CynoTro.Droid
{
    /// <summary>
    /// "My stats" (the drawer's menu_mystats): the group-stage prediction picker, PredictFragment, under the toolbar.
    /// </summary>
    [Activity(Label = "@string/menu_mystats")]
    public class PredictActivity : BaseActivity
    {
        protected override int LayoutResource => Resource.Layout.activity_predict;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SupportFragmentManager.BeginTransaction().Add(Resource.Id.predict_container, PredictFragment.NewInstance()).Commit();
        }
    }
}
