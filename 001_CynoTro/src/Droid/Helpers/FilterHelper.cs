using Android.Runtime;
using Android.Widget;

namespace CynoTro.Droid.Helpers
{
    /// <summary>
    /// Filters the fixtures tab. Free text matches as FixtureViewModel's load filters do, any of the three:
    /// the venue (case-sensitive substring of Stadium), a team (either side, ignoring case) or the group
    /// (ignoring case); "id=N" picks the fixture with Id N.
    /// </summary>
    class FilterHelper : ListFilter<Fixture>
    {
        readonly FixtureItemsAdapter adapter;

        protected FilterHelper(FixtureViewModel viewModel, FixtureItemsAdapter adapter) : base(viewModel.Fixtures)
        {
            this.adapter = adapter;
        }

        public static Filter newInstance(FixtureViewModel viewModel, FixtureItemsAdapter adapter) => new FilterHelper(viewModel, adapter);

        protected override bool Matches(Fixture fix, string query) =>
            (fix.Stadium != null && fix.Stadium.Contains(query))
            || Has(fix.Team1Name, query) || Has(fix.Team2Name, query)
            || Has(fix.TeamGroupName, query);

        protected override string IdOf(Fixture fix) => fix.Id.ToString();

        protected override void Publish(JavaList<Fixture> items) => adapter.setFixtures(items);
    }

    /// <summary>Filters SetAlarmActivity's list (matches without an alarm), by the fixture rules.</summary>
    class SetAlarmFilter : FilterHelper
    {
        SetAlarmFilter(FixtureViewModel viewModel, FixtureItemsAdapter adapter) : base(viewModel, adapter) { }

        public static new Filter newInstance(FixtureViewModel viewModel, FixtureItemsAdapter adapter) => new SetAlarmFilter(viewModel, adapter);
    }

    /// <summary>Filters MyAlarms' list (matches with an alarm), by the fixture rules.</summary>
    class MyAlarmsFilter : FilterHelper
    {
        MyAlarmsFilter(FixtureViewModel viewModel, FixtureItemsAdapter adapter) : base(viewModel, adapter) { }

        public static new Filter newInstance(FixtureViewModel viewModel, FixtureItemsAdapter adapter) => new MyAlarmsFilter(viewModel, adapter);
    }
}
