using System.Linq;
using Android.Runtime;
using CynoTro.Droid;
using Xunit;
using static CynoTro.Tests.ListTabsTests;

namespace CynoTro.Tests
{
    /// <summary>
    /// The search rules of the list tabs' filters, through their search boxes: free text, "id=N" as the search
    /// bar's suggestions send it, and no match.
    /// </summary>
    public class FilterTests
    {
        readonly Backend.BackendServer server = TestApp.Server;

        static string[] Search(string box, string list, string field, string query)
        {
            Device.Type(box, query);
            return Enumerable.Range(0, Rows(list)).Select(i => Text(field, i)).ToArray();
        }

        [Fact]
        public void FixturesMatchTheVenueWithItsCaseTeamsAndGroupInAnyCaseOrAnId()
        {
            Show(FixtureFragment.NewInstance());

            Assert.Equal(4, Search("brow_searcher", "testtwo", "fixture_card_stadiumname", "Luzhniki").Count(s => s == "Luzhniki Stadium"));
            Assert.Empty(Search("brow_searcher", "testtwo", "fixture_card_stadiumname", "luzhniki"));
            // Group H's six matches: no team's name holds an "h", and no venue an upper-case "H".
            Assert.Equal(new[] { "Poland", "Colombia", "Japan", "Poland", "Japan", "Senegal" }.OrderBy(t => t),
                Search("brow_searcher", "testtwo", "fixture_card_team1", "H").OrderBy(t => t));
            Assert.Equal(new[] { "Egypt" }, Search("brow_searcher", "testtwo", "fixture_card_team1", "id=2"));
            Assert.Empty(Search("brow_searcher", "testtwo", "fixture_card_team1", "id=99"));
        }

        [Fact]
        public void GroupsMatchTheirNameOrTeamsAndVenuesTheirNameOrLocation()
        {
            Show(GroupsFragment.NewInstance());
            Assert.Equal(new[] { "GROUP C" }, Search("grpsrch", "recyclerview", "textView_groupname", "group c"));
            Assert.Equal(new[] { "GROUP B" }, Search("grpsrch", "recyclerview", "textView_groupname", "SPAIN"));
            Assert.Equal(new[] { "GROUP H" }, Search("grpsrch", "recyclerview", "textView_groupname", "id=8"));

            Show(StadiumFragment.NewInstance());
            Assert.Equal(6, Search("SearchView", "stadiumRecyclerview", "stadiumtitle", "ARENA").Length);
            Assert.Equal(new[] { "Kazan Arena" }, Search("SearchView", "stadiumRecyclerview", "stadiumtitle", "id=5"));
            // Once its view is destroyed, the list no longer follows the app-wide venues.
            var list = (Android.Support.V7.Widget.RecyclerView)Device.Find("stadiumRecyclerview");
            Device.Reset();
            Device.Run(() => App.venudata.Stadiums.Clear());
            Device.Idle();
            Assert.Single(list.Rows);
        }
    }
}
