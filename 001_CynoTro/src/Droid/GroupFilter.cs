using Android.Runtime;
using Android.Widget;
using CynoTro.Droid.Helpers;

namespace CynoTro.Droid
{
    /// <summary>
    /// Filters the groups tab: free text matches the group as its card names it ("GROUP A", or just "A")
    /// or any of its four teams, ignoring case; "id=N" picks the group with Id N.
    /// </summary>
    class GroupFilter : ListFilter<Group>
    {
        readonly GroupItemsAdapter adapter;

        GroupFilter(GroupViewModel viewModel, GroupItemsAdapter adapter) : base(viewModel.Groups)
        {
            this.adapter = adapter;
        }

        public static Filter newInstance(GroupViewModel viewModel, GroupItemsAdapter adapter) => new GroupFilter(viewModel, adapter);

        protected override bool Matches(Group group, string query) =>
            Has("GROUP " + group.GroupName, query)
            || Has(group.Team1Name, query) || Has(group.Team2Name, query) || Has(group.Team3Name, query) || Has(group.Team4Name, query);

        protected override string IdOf(Group group) => group.Id.ToString();

        protected override void Publish(JavaList<Group> items) => adapter.setGroups(items);
    }
}
