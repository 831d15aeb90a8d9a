// Namespaces the screens import (CustomViews: FixtureFragment, FixtureItemsAdapter; Shared: the fragments
// under Fragments/; Shared.Views: PredictFragmentG16) that hold no class of their own.
namespace CynoTro.CustomViews
{
}

namespace CynoTro.Shared
{
}

namespace CynoTro.Shared.Views
{
}
