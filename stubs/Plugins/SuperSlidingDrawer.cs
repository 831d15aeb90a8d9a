// Stand-in of the SuperSlidingDrawer binding (Android.Src.Com.Sloop.SuperSlidingDrawer), which is not served here:
// FixtureItemsAdapter1 imports its namespace and names none of its types, so the namespace is all there is.
namespace Android.Src.Com.Sloop.SuperSlidingDrawer
{
    /// <summary>Holds the namespace.</summary>
    static class Namespace
    {
    }
}
