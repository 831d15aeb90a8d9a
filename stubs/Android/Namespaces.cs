// Stand-in of the Android system: namespaces of Mono.Android that a screen imports (FixtureItemsAdapter1) without
// naming any of their types; nothing more than the namespaces.
namespace Android.Provider
{
    /// <summary>Holds the namespace.</summary>
    static class Namespace
    {
    }
}

namespace Android.Text.Format
{
    /// <summary>Holds the namespace.</summary>
    static class Namespace
    {
    }
}
