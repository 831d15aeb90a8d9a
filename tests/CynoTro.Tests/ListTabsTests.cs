/*
 * Drives the fixtures, groups and venues tabs through the Device helper and checks what they bind,
 * search and reload. Each test calls Show, which resets the device, rebuilds App's shared view
 * models and hosts the tab's fragment. The test then reads each bound row's text or image by view
 * id and row index. Show, Text and Rows are internal static so other test classes can reuse them
 * through using static. One test swaps in a backend serving a rewritten data file, then hands the
 * app back to the shared server.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Widget;
using CynoTro.Droid;
using Xunit;

namespace CynoTro.Tests
{
    /// <summary>
    /// The dashboard's list tabs, each started from its NewInstance in the device's fragment host, with the
    /// backend replacement running: the rows as bound, a search, a pull to refresh.
    /// </summary>
    public class ListTabsTests
    {
        /// <summary>
        /// Keeps the shared backend so a test that switches backends can give it back to the app
        /// afterwards.
        /// </summary>
        readonly Backend.BackendServer server = TestApp.Server;

        /// <summary>Shows a tab as on a fresh start of the app (the tabs keep their lists in App's view models).</summary>
        internal static void Show(Android.Support.V4.App.Fragment fragment)
        {
            // Reset must come before Initialize so the tab binds the freshly loaded view models,
            // not lists left over from an earlier test.
            Device.Reset();
            App.Initialize();
            Device.Host(fragment);
        }

        /// <summary>
        /// Callers leave the row at -1 for a view that is not inside a list row.
        /// </summary>
        internal static string Text(string id, int row = -1) => ((TextView)Device.Find(id, row)).Text;

        /// <summary>
        /// Counts only the rows now bound, so after a search it gives the filtered count.
        /// </summary>
        internal static int Rows(string list) => ((RecyclerView)Device.Find(list)).Rows.Count;

        static string Image(string id, int row)
        {
            var image = (ImageView)Device.Find(id, row);
            // An image loaded from an address reports its source. Otherwise the drawable's
            // resource name is used, so a flag resource named rus yields "rus".
            return image.ImageSource ?? Device.Resources.NameOf(image.ImageResource).name;
        }

        [Fact]
        public void FixturesTabShowsTheMatchesSearchesAndReloads()
        {
            Show(FixtureFragment.NewInstance());
            // Kept so the refresh below can prove it replaced the fixture objects instead of
            // reusing them.
            var first = App.fixdata.Fixtures[0];

            Assert.Equal(48, Rows("testtwo"));
            // Date, time and day come from the model rather than literals, so the check does not
            // depend on their formatting. Goals are shown wrapped in parentheses.
            Assert.Equal(new[] { "Russia", "Saudi Arabia", "rus", "ksa", first.FixtureDate, first.FixtureTime, first.FixtureDay, "Luzhniki Stadium", "(5)", "(0)" },
                new[] { Text("fixture_card_team1", 0), Text("fixture_card_team2", 0), Image("fixture_card_team1Img", 0), Image("fixture_card_team2Img", 0),
                    Text("fixture_card_date", 0), Text("fixture_card_time", 0), Text("fixture_card_day", 0), Text("fixture_card_stadiumname", 0),
                    Text("fixture_card_goals1", 0), Text("fixture_card_goals2", 0) });

            Device.Type("brow_searcher", "bra");
            Assert.Equal(3, Rows("testtwo"));
            // Each of the three matches must have Brazil in one of its two team columns, which
            // shows "bra" matched regardless of case.
            Assert.All(Enumerable.Range(0, 3), i => Assert.Contains("Brazil", Text("fixture_card_team1", i) + Text("fixture_card_team2", i)));
            Device.Type("brow_searcher", "");
            Assert.Equal(48, Rows("testtwo"));

            Device.Pull("refresher");
            Assert.Equal(48, Rows("testtwo"));
            // NotSame proves the pull loaded new objects, and Refreshing being false proves the
            // spinner was stopped.
            Assert.NotSame(first, App.fixdata.Fixtures[0]);
            Assert.False(((SwipeRefreshLayout)Device.Find("refresher")).Refreshing);

            Device.Tap("testtwo", 1);
            Assert.Equal((nameof(BrowseItemDetailActivity), "Egypt vs Uruguay"), (Device.Top.GetType().Name, Device.Top.Title));

            // Flags given as addresses show the drawable their file names.
            var file = Path.GetTempFileName();
            // Rewrites every quoted run of exactly three lower-case letters into a flag address
            // built from it, so "rus" becomes ".../flags/rus.png". This turns the shipped data's
            // flag names into addresses.
            File.WriteAllText(file, Regex.Replace(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")), "\"([a-z]{3})\"", "\"https://worldcupapp.example/flags/$1.png\""));
            // Disposing the backend at the end of the block stops it once the tab has been
            // checked.
            using (TestApp.StartBackend(file))
            {
                Show(FixtureFragment.NewInstance());
                Assert.Equal("rus", Image("fixture_card_team1Img", 0));
            }
            // Points the app back at the shared backend so later tests do not use the stopped one.
            TestApp.Use(server);
        }

        [Fact]
        public void GroupsTabShowsTheStandingsSearchesAndReloads()
        {
            Show(GroupsFragment.NewInstance());

            Assert.Equal(8, Rows("recyclerview"));
            Assert.Equal("GROUP A", Text("textView_groupname", 0));
            Assert.Equal(new[] { "RUSSIA", "URUGUAY", "EGYPT", "SAUDI ARABIA" }, Enumerable.Range(1, 4).Select(t => Text("textView_team" + t + "name", 0)));
            Assert.Equal("rus", Image("imageView_team1img", 0));
            // The columns map in order to ids such as textView_team1gd, and gd is gf minus ga (5 -
            // 0 = 5).
            Assert.Equal(new[] { "1", "1", "0", "0", "5", "0", "5", "3" },
                new[] { "mp", "w", "d", "l", "gf", "ga", "gd", "pts" }.Select(c => Text("textView_team1" + c, 0)));

            Device.Type("grpsrch", "uru");
            Assert.Equal(1, Rows("recyclerview"));
            // Taken while the search is active so the refresh below can be checked for replacing
            // it.
            var group = GroupsFragment.ViewModel.Groups[0];

            // The refresh reloads and clears the search, so all groups show again.
            Device.Pull("refresher");
            Assert.Equal(8, Rows("recyclerview"));
            Assert.Equal("", ((SearchView)Device.Find("grpsrch")).Query);
            Assert.NotSame(group, GroupsFragment.ViewModel.Groups[0]);

            Device.Tap("recyclerview", 1);
            Assert.Equal((nameof(BrowseItemDetailActivity), "GROUP B"), (Device.Top.GetType().Name, Device.Top.Title));
        }

        [Fact]
        public void StadiumsTabShowsTheVenuesSearchesAndReloads()
        {
            Show(StadiumFragment.NewInstance());

            Assert.Equal(12, Rows("stadiumRecyclerview"));
            Assert.Equal(new[] { "Luzhniki Stadium", "Moscow", "https://worldcupapp.example/backend/images/luzhniki.png" },
                new[] { Text("stadiumtitle", 0), Text("stadiumlocation", 0), Image("stadiumImage", 0) });

            Device.Type("SearchView", "moscow");
            // "moscow" matches the location field regardless of case, giving the two Moscow venues
            // in list order.
            Assert.Equal(new[] { "Luzhniki Stadium", "Spartak Stadium" }, Enumerable.Range(0, Rows("stadiumRecyclerview")).Select(i => Text("stadiumtitle", i)));
            Device.Type("SearchView", "qwerty");
            Assert.Equal(0, Rows("stadiumRecyclerview"));
            Device.Type("SearchView", "");
            Assert.Equal(12, Rows("stadiumRecyclerview"));
            var venue = StadiumFragment.ViewModel.Stadiums[0];

            // On this tab the refresh layout's id is "newsRefresher".
            Device.Pull("newsRefresher");
            Assert.Equal(12, Rows("stadiumRecyclerview"));
            Assert.NotSame(venue, StadiumFragment.ViewModel.Stadiums[0]);
        }
    }
}
