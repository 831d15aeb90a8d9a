// Namespaces the screens import (CustomViews: FixtureFragment, FixtureItemsAdapter; Shared: the fragments
// under Fragments/) that hold no class of their own.
namespace CynoTro.CustomViews
{
}

namespace CynoTro.Shared
{
}
