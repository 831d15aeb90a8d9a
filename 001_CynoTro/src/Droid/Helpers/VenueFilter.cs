using Android.Runtime;
using Android.Widget;

namespace CynoTro.Droid.Helpers
{
    /// <summary>
    /// Filters the stadiums tab: free text matches the stadium's name or location, ignoring case; "id=N"
    /// picks the stadium with Id N.
    /// </summary>
    class VenueFilter : ListFilter<Stadium>
    {
        readonly StadiumsAdapter adapter;

        VenueFilter(StadiumViewModel viewModel, StadiumsAdapter adapter) : base(viewModel.Stadiums)
        {
            this.adapter = adapter;
        }

        public static Filter newInstance(StadiumViewModel viewModel, StadiumsAdapter adapter) => new VenueFilter(viewModel, adapter);

        protected override bool Matches(Stadium stadium, string query) => Has(stadium.StadiumName, query) || Has(stadium.Location, query);

        protected override string IdOf(Stadium stadium) => stadium.Id;

        protected override void Publish(JavaList<Stadium> items) => adapter.setStadiums(items);
    }
}
