/*
 * Drives the app from its launcher through the splash to the dashboard, against the shared
 * backend, and checks the screens the dashboard opens. Launch resets the device, initializes the
 * app and launches it. It then calls Until, which polls every 50 ms, up to ten seconds, for the
 * dashboard to be on top with all 48 fixtures. A check that throws ArgumentException counts as not
 * ready. Search works the floating search bar in three steps: it taps the menu item, types, lets
 * the device go idle, and taps the suggestion whose text matches.
 */
using System;
using System.Linq;
using System.Threading;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Webkit;
using CynoTro.Droid;
using FloatingSearchViews;
using Firebase.Iid;
using Xunit;
using static CynoTro.Tests.ListTabsTests;
using Bar = com.arlib.floatingsearchview.FloatingSearchView;

namespace CynoTro.Tests
{
    /// <summary>
    /// The start of the app as a user starts it (the device on the app's launcher, the backend replacement running):
    /// the splash, then the dashboard with its tabs, search bar, drawer, toolbar menu and the screens they open.
    /// </summary>
    public class DashboardTests
    {
        /// <summary>
        /// Kept to read back the FCM token that the startup posted for this device.
        /// </summary>
        readonly Backend.BackendServer server = TestApp.Server;

        /// <summary>A fresh start of the app from its launcher, until the splash has opened the dashboard and the
        /// dashboard has its fixtures.</summary>
        internal static MainActivity Launch()
        {
            // Reset must come before Initialize and Launch so every start sees an empty device.
            Device.Reset();
            App.Initialize();
            Device.Launch(typeof(App).Assembly);
            return Dashboard();
        }

        static MainActivity Dashboard()
        {
            // 48 is the full fixture count. A smaller count means the fixtures are still loading.
            Until(() => Device.Top is MainActivity && Rows("testtwo") == 48);
            return (MainActivity)Device.Top;
        }

        /// <summary>Waits for what the app does off the device's main thread (the splash's startup).</summary>
        static void Until(Func<bool> done)
        {
            // At most 200 rounds of 50 ms. The check after the loop makes a timeout fail the test
            // instead of passing silently.
            for (var waited = 0; waited < 10000 && !Try(done); waited += 50)
            {
                Thread.Sleep(50);
                // Idle lets the device handle whatever the splash's background work has posted
                // before the next check.
                Device.Idle();
            }
            Assert.True(Try(done));
        }

        static bool Try(Func<bool> done)
        {
            // The check runs through Device.Run, and an ArgumentException from it counts as not
            // done yet.
            try { return Device.Run(done); }
            catch (ArgumentException) { return false; }
        }

        static int Page => ((ViewPager)Device.Find("viewpager")).CurrentItem;

        static View SearchView => Device.Top.FindViewById<FloatingSearchView>(Resource.Id.floating_search_view);

        /// <summary>The search from the toolbar menu: the query typed, then the suggestion with that text tapped.</summary>
        static void Search(string query, string suggestion)
        {
            Device.Tap("menu_search");
            var bar = Bar.Of(SearchView);
            Device.Run(() => bar.UserTypes(query));
            // The device goes idle so the typed text has produced its suggestions before their
            // rows are read.
            Device.Idle();
            var row = bar.Rows.ToList().FindIndex(r => r.Body.Text == suggestion);
            Device.Run(() => bar.UserTapsSuggestion(row));
            Device.Idle();
        }

        [Fact]
        public void TheSplashOpensTheDashboardOnTheFixturesAndSendsTheToken()
        {
            Device.Reset();
            App.Initialize();

            // Launch returns the splash first, and only Dashboard waits for the main activity.
            Assert.IsType<SplashActivity>(Device.Launch(typeof(App).Assembly));

            Dashboard();
            // Once the splash finishes, the main activity is the only one left.
            Assert.IsType<MainActivity>(Device.Activities.Single());
            Assert.Equal((0, "World Cup", ViewStates.Gone), (Page, Device.Top.Title, SearchView.Visibility));
            // The stadiums load during startup, so the venue list is full before any tab is
            // opened.
            Assert.Equal(12, App.venudata.Stadiums.Count);
            // The token has reached the backend under this device's id.
            Assert.Equal(FirebaseInstanceId.Instance.Token, server.FcmToken(Device.DeviceId));
        }

        [Fact]
        public void EachTabShowsItsDataBySwipeAndTap()
        {
            Launch();

            // Swiping and tapping tabs both move the pager. Page 1 shows 8 groups, page 3 shows 12
            // stadiums, and page 2 shows the login.
            Device.Swipe("viewpager", 1);
            Assert.Equal((8, "GROUP A"), (Rows("recyclerview"), Text("textView_groupname", 0)));
            Device.Tab("tabs", 3);
            Assert.Equal((3, 12, "Luzhniki Stadium"), (Page, Rows("stadiumRecyclerview"), Text("stadiumtitle", 0)));
            Device.Swipe("viewpager", 2);
            Assert.Equal("Login", Text("login"));
            Device.Tab("tabs", 0);
            Assert.Equal((0, "Russia"), (Page, Text("fixture_card_team1", 0)));
        }

        [Fact]
        public void AMatchPickedInTheSearchIsTheOnlyFixtureShown()
        {
            Launch();

            Search("bra", "MATCH - Group E : Brazil vs Costa Rica");

            Assert.Equal((0, 1, "Brazil", "Costa Rica"), (Page, Rows("testtwo"), Text("fixture_card_team1", 0), Text("fixture_card_team2", 0)));
            // After a pick the bar stays open and unfocused, with the picked suggestion as its
            // title.
            Assert.Equal((ViewStates.Visible, "MATCH - Group E : Brazil vs Costa Rica", false), (SearchView.Visibility, Bar.Of(SearchView).Title, Bar.Of(SearchView).Focused));
        }

        [Fact]
        public void AGroupPickedInTheSearchFiltersTheGroups()
        {
            Launch();

            Search("group b", "GROUP : Group B");

            Assert.Equal((1, 1, "GROUP B"), (Page, Rows("recyclerview"), Text("textView_groupname", 0)));
        }

        [Fact]
        public void AVenuePickedInTheSearchFiltersTheStadiums()
        {
            Launch();
            Device.Tab("tabs", 3);
            // Text typed into the stadium search first, so the venue pick has to replace an
            // unrelated filter.
            Device.Type("SearchView", "qwerty");

            Search("luzh", "VENUE : Luzhniki Stadium");

            Assert.Equal((3, 1, "Luzhniki Stadium"), (Page, Rows("stadiumRecyclerview"), Text("stadiumtitle", 0)));
            // No news tab to filter: a news pick leaves the stadiums as they are.
            Search("kazan", "NEWS : VAR makes its World Cup debut in Kazan");
            // The news pick opens nothing. The dashboard stays on page 3 with its single stadium.
            Assert.Equal((nameof(MainActivity), 3, 1), (Device.Top.GetType().Name, Page, Rows("stadiumRecyclerview")));
        }

        [Fact]
        public void BackClosesTheSearchAndClearsTheFilterOnTheDashboard()
        {
            Launch();
            Search("luzh", "VENUE : Luzhniki Stadium");

            Device.Back();

            // Back closes the open search and brings back all 12 stadiums.
            Assert.Equal((ViewStates.Gone, 12), (SearchView.Visibility, Rows("stadiumRecyclerview")));
            // With no search open, Back leaves the dashboard.
            Device.Back();
            Assert.Null(Device.Top);
        }

        [Fact]
        public void ASwipeDropsTheSearch()
        {
            Launch();
            Search("bra", "MATCH - Group E : Brazil vs Switzerland");

            Device.Swipe("viewpager", 1);

            // Changing the page hides the bar and empties its query. Going back to page 0 shows
            // all 48 fixtures again.
            Assert.Equal((ViewStates.Gone, ""), (SearchView.Visibility, Bar.Of(SearchView).Query));
            Device.Swipe("viewpager", 0);
            Assert.Equal(48, Rows("testtwo"));
        }

        [Theory]
        [InlineData("nav_news", nameof(MainActivity), 1)]
        [InlineData("nav_fixtures", nameof(MainActivity), 0)]
        [InlineData("nav_browse", nameof(MainActivity), 3)]
        [InlineData("nav_predict", nameof(MainActivity), 2)]
        [InlineData("nav_setalarm", nameof(SetAlarmActivity), 0)]
        [InlineData("nav_showalarms", nameof(MyAlarms), 0)]
        [InlineData("nav_settings", nameof(SettingsActivity), 0)]
        [InlineData("nav_legal", nameof(LegalActivity), 0)]
        [InlineData("menu_mystats", nameof(PredictActivity), 0)]
        public void EachDrawerItemOpensItsScreenAndClosesTheDrawer(string item, string screen, int page)
        {
            var main = Launch();
            // Starts on page 1 when the target is page 3 and on page 3 otherwise, so an item that
            // stays on the dashboard has to move the pager to pass.
            Device.Tab("tabs", page == 3 ? 1 : 3);

            Device.Drawer();
            Device.Tap(item);

            Assert.Equal(screen, Device.Top.GetType().Name);
            Assert.False(main.FindViewById<DrawerLayout>(Resource.Id.drawer_layout).IsDrawerOpen(GravityCompat.Start));
            // The page is checked only when the item keeps the dashboard on top.
            if (Device.Top == main)
                Assert.Equal(page, Page);
        }

        [Fact]
        public void TheMenuItemsOpenTheSettingsAndTheLegalText()
        {
            Launch();

            Device.Tap("menu_settings");
            Assert.IsType<SettingsActivity>(Device.Top);
            Device.Back();
            Device.Tap("menu_legal");
            Assert.IsType<LegalActivity>(Device.Top);
            Assert.Equal(Device.Resources.GetString(Resource.String.legal_text), Text("legal_text"));
        }

        [Fact]
        public void TheToolbarTapGoesToTheFixtures()
        {
            Launch();
            Device.Swipe("viewpager", 3);

            Device.Tap("my_toolbar");

            Assert.Equal(0, Page);
        }

        [Fact]
        public void TheFanGearButtonOpensTheShop()
        {
            Launch();

            Device.Tap("fan_gear_button");

            Assert.IsType<FanGearActivity>(Device.Top);
            // The shop's four pages appear after the activity opens, so the test polls for them
            // instead of reading at once.
            Until(() => Device.Top.FindViewById<Android.Widget.LinearLayout>(Resource.Id.shop_items).ChildCount == 4);
            var pages = Enumerable.Range(0, 4).Select(i => (WebView)Device.Top.FindViewById<Android.Widget.LinearLayout>(Resource.Id.shop_items).GetChildAt(i));
            Assert.Equal(new[] { "Shop item 1", "Shop item 2", "Shop item 3", "Shop item 4" }, pages.Select(p => p.Title));
        }

        [Fact]
        public void FlagsTeamsAndStadiumsOpenTheirDetails()
        {
            Launch();

            // The second flag in row 0 opens the details for Saudi Arabia, with the name shown in
            // upper case.
            Device.Tap("fixture_card_team2Img", 0);
            Assert.Equal((nameof(TeamDetailsActivity), "SAUDI ARABIA"), (Device.Top.GetType().Name, Text("teamdetails_name")));
            Device.Back();
            Device.Swipe("viewpager", 1);
            Device.Tap("textView_team2name", 0);
            Assert.Equal((nameof(TeamDetailsActivity), "URUGUAY"), (Device.Top.GetType().Name, Text("teamdetails_name")));
            Assert.NotEqual(0, Rows("teamdetails_players"));
            Device.Back();
            // Group row 1 opens a screen, and one Back must land on the dashboard again.
            Device.Tap("recyclerview", 1);
            Device.Back();
            Assert.IsType<MainActivity>(Device.Top);
            Device.Tab("tabs", 3);
            Device.Tap("stadiumRecyclerview", 1);
            Assert.Equal((nameof(StadiumDetailsActivity), "Saint Petersburg Stadium"), (Device.Top.GetType().Name, Text("stadiumdetails_name")));
        }

        [Fact]
        public void PickedWinnersRankTheGroupAndAreKept()
        {
            // These lists are static, so earlier picks would survive into this test unless
            // cleared.
            PredictFragment.lstGroupRank.Clear();
            PredictFragment.lstGroupPos.Clear();
            PredictFragment.lstMPGroup1.Clear();
            Launch();
            Device.Drawer();
            Device.Tap("menu_mystats");
            // Before any pick the rank text is empty. Row 0 pairs Russia with Saudi Arabia.
            Assert.Equal(("RUSSIA", "", "Russia", "Saudi Arabia"), (Text("group1team1name"), Text("group1team1rank"), Text("team1", 0), Text("team2", 0)));

            Device.Tap("win1card", 0);    // Russia beat Saudi Arabia
            Device.Tap("win2card", 1);    // Uruguay beat Egypt
            Device.Tap("drawcard", 2);    // Russia and Egypt draw

            string[] Ranks() => Enumerable.Range(1, 4).Select(t => Text("group1team" + t + "rank")).ToArray();
            // The ranks are in the group's team order, which starts with RUSSIA.
            Assert.Equal(new[] { "1ST", "OUT", "OUT", "2ND" }, Ranks());
            Assert.Equal(("WIN", "WIN"), (Text("team1wintxt", 0), Text("team2wintxt", 1)));
            Device.Back();
            Device.Drawer();
            Device.Tap("menu_mystats");
            // Reopening the screen shows the same ranks because the picks live in the static
            // lists, which hold all three of them.
            Assert.Equal(new[] { "1ST", "OUT", "OUT", "2ND" }, Ranks());
            Assert.Equal(3, PredictFragment.lstMPGroup1.Count);
        }
    }
}
