using Android.Support.V4.View;

namespace CynoTro.Droid
{
    /// <summary>
    /// Stands for MainActivity until MainActivity.cs can join the build (it waits for the search-bar
    /// binding): other screens name it as their parent and read its pager. Delete this file then.
    /// </summary>
    public class MainActivity : BaseActivity
    {
        protected override int LayoutResource => throw new System.NotSupportedException("The dashboard is not in the build yet.");

        public static ViewPager pager { get; set; }
    }
}
