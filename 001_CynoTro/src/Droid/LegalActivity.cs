using Android.App;

namespace CynoTro.Droid
{
    /// <summary>
    /// The legal notice (the string resource legal_text), opened from the toolbar menu and the drawer.
    /// </summary>
    [Activity(Label = "@string/menu_legal")]
    public class LegalActivity : BaseActivity
    {
        protected override int LayoutResource => Resource.Layout.activity_legal;
    }
}
