/*
 * Checks screens the dashboard never opens: news, gallery, players, the group-stage picks, the
 * search activity and the video pages. Each test instance starts its own backend in a field
 * initializer, and Dispose stops it and gives the app the shared server again. Fragments are shown
 * through ListTabsTests.Show and activities are started by name through Start. Tests read rows by
 * index through the shared Rows and Text helpers and this class's Image helper. Taps are used to
 * open detail or slider activities, whose views are then read the same way.
 */
using System;
using System.Linq;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Widget;
using CynoTro.Droid;
using Xunit;
using static CynoTro.Tests.ListTabsTests;

namespace CynoTro.Tests
{
    /// <summary>
    /// The screens nothing on the dashboard opens, each from its own start with the backend replacement running:
    /// a fragment from its NewInstance in the device's fragment host, an activity by name. Each test has a backend
    /// of its own on the shipped data, since other tests post news to the shared one and delete some.
    /// </summary>
    public class ScreensTests : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can give the app the shared backend again.
        /// </summary>
        readonly Backend.BackendServer server = TestApp.Server;
        /// <summary>
        /// Created for each test instance because xUnit makes a new instance per test, so every
        /// test sees the shipped data.
        /// </summary>
        readonly Backend.BackendServer own = TestApp.StartBackend();

        public void Dispose()
        {
            // Stops this test's backend first, then points the app back at the shared one.
            own.Dispose();
            TestApp.Use(server);
        }

        /// <summary>
        /// Unlike ListTabsTests.Image there is no fallback to a drawable name, so an image that was
        /// not loaded from an address yields null.
        /// </summary>
        static string Image(string id, int row = -1) => ((ImageView)Device.Find(id, row)).ImageSource;

        static void Start(string activity)
        {
            Device.Reset();
            // Reset comes first so the activity is the only screen when it starts. It is looked up
            // by name in the app's assembly.
            Device.Start(activity, typeof(App).Assembly);
        }

        [Fact]
        public void NewsShowsTilesSearchesReloadsAndOpensAnItem()
        {
            Show(BrowseFragment.NewInstance());
            // Kept so the end of the test can inspect this list after its view has been destroyed.
            var list = (RecyclerView)Device.Find("BrowseItemsRecyclerView");

            Assert.Equal(8, Rows("BrowseItemsRecyclerView"));
            Assert.Equal(new[] { "Russia thrash Saudi Arabia in the opening match", "14 Jun 2018", "https://worldcupapp.example/backend/images/news_opening.png" },
                new[] { Text("textView", 0), Text("detailTextView", 0), Image("newsImageView", 0) });

            Device.Type("srch", "URUGUAY");
            Assert.Equal(new[] { "Late header gives Uruguay win over Egypt" }, Enumerable.Range(0, Rows("BrowseItemsRecyclerView")).Select(i => Text("textView", i)));
            // "id=3" selects the item with that id rather than matching text.
            Device.Type("srch", "id=3");
            Assert.Equal(new[] { "Ronaldo hat-trick earns Portugal a draw with Spain" }, Enumerable.Range(0, Rows("BrowseItemsRecyclerView")).Select(i => Text("textView", i)));
            Device.Type("srch", "zzzz");
            Assert.Equal(0, Rows("BrowseItemsRecyclerView"));
            Device.Type("srch", "");
            Assert.Equal(8, Rows("BrowseItemsRecyclerView"));

            // The refresh reloads and clears the search.
            var news = App.newsdata.News[0];
            Device.Pull("swiperefresher");
            Assert.Equal(8, Rows("BrowseItemsRecyclerView"));
            // NotSame proves the refresh replaced the item objects.
            Assert.NotSame(news, App.newsdata.News[0]);

            Device.Tap("BrowseItemsRecyclerView", 1);
            Assert.IsType<BrowseItemDetailActivity>(Device.Top);
            // With the default row of -1 the title is read from the detail screen itself.
            Assert.Equal("Late header gives Uruguay win over Egypt", Text("itemdetails_title"));

            // Once its view is destroyed, the list no longer follows the app-wide news.
            Device.Reset();
            // The clear runs on the device's thread, and Idle then lets any pending updates reach
            // the destroyed list.
            Device.Run(() => App.newsdata.News.Clear());
            Device.Idle();
            // The old list keeps its eight rows, showing it no longer follows the shared
            // collection.
            Assert.Equal(8, list.Rows.Count);
        }

        [Fact]
        public void GalleryShowsThePicturesAndVideosAndTheSliderSwipesThroughThem()
        {
            Show(GalleryFragment.NewInstance());

            Assert.Equal(10, Rows("recyclerView"));
            Assert.Equal(new[] { "Fans in Red Square", "https://worldcupapp.example/backend/images/photo02_thumb.png" },
                new[] { Text("galleryImageText", 1), Image("galleryImage", 1) });
            // Range 1 to 6 builds the addresses video01.png to video06.png, expected in that order
            // in the second list.
            Assert.Equal(Enumerable.Range(1, 6).Select(i => "https://worldcupapp.example/backend/images/video0" + i + ".png"),
                Enumerable.Range(0, Rows("recyclerView1")).Select(i => Image("galleryVdo", i)));

            Device.Tap("recyclerView", 1);
            Assert.IsType<SliderActivity>(Device.Top);
            // The slider shows the full picture where the list showed a thumbnail of the same
            // photo.
            Assert.Equal(new[] { "Fans in Red Square", "https://worldcupapp.example/backend/images/photo02.png" }, new[] { Text("textView2"), Image("imageView") });

            Device.Swipe("pager", 2);
            Assert.Equal(new[] { "Fisht Stadium at sunset", "https://worldcupapp.example/backend/images/photo03.png" }, new[] { Text("textView2"), Image("imageView") });
            // Page indexes start at zero, so page 2 is the third picture. The adapter's page title
            // is that picture's caption.
            Assert.Equal("Fisht Stadium at sunset", ((ViewPager)Device.Find("pager")).Adapter.GetPageTitleFormatted(2).ToString());
        }

        [Fact]
        public void PlayersShowTheStarPlayersAndTheTeamsWithTheirPlayers()
        {
            Show(PlayerFragment.NewInstance());

            Assert.Equal(21, Rows("playerRecyclerview"));
            Assert.Equal(new[] { "Lionel Messi", "Argentina", "https://worldcupapp.example/backend/images/player25.png" },
                new[] { Text("playername", 9), Text("playerteam", 9), Image("playerImage", 9) });

            Assert.Equal(32, Rows("teamRecyclerview"));
            Assert.Equal("EGYPT", Text("teamName", 2));
            // Each team row holds its own nested list of players, and here the rows of team row 2
            // are read.
            var egypt = ((RecyclerView)Device.Find("singlerv", 2)).Rows.Select(r => r.ItemView);
            Assert.Equal(new[] { "Mohamed Salah Forward", "Mohamed Elneny Midfielder" },
                egypt.Select(v => v.FindViewById<TextView>(Resource.Id.singlePlayerTxt).Text + " " + v.FindViewById<TextView>(Resource.Id.singlePlayerPosTxt).Text));

            Device.Tap("playerRecyclerview", 9);
            Assert.Equal((nameof(BrowseItemDetailActivity), "Lionel Messi"), (Device.Top.GetType().Name, Device.Top.Title));
        }

        [Fact]
        public void PlayersFragmentListsThePlayers()
        {
            Show(PlayersFragment.NewInstance());

            Assert.Equal(64, Rows("playerRecyclerview"));
            Assert.Equal(new[] { "Denis Cheryshev", "Russia" }, new[] { Text("playername", 1), Text("playerteam", 1) });

            Device.Tap("playerRecyclerview", 1);
            Assert.Equal((nameof(BrowseItemDetailActivity), "Denis Cheryshev"), (Device.Top.GetType().Name, Device.Top.Title));
        }

        [Fact]
        public void GroupOf16PickMarksTheWinnerAndUnmarksTheOther()
        {
            Show(PredictFragmentG16.NewInstance());
            string[] Marks() => new[] { "team1wintxt", "team2wintxt" }.Select(id => Text(id, 0)).ToArray();
            // Reads the background colour of the card in the first match row.
            int Colour(string card) => ((CardView)Device.Find(card, 0)).CardBackgroundColor;

            Assert.Equal(48, Rows("recyclerView"));
            Assert.Equal(new[] { "Russia", "Saudi Arabia" }, new[] { Text("team1", 0), Text("team2", 0) });

            Device.Tap("win1card", 0);
            Assert.Equal(new[] { "WIN", "+" }, Marks());
            Assert.Equal(Color.Red.ToArgb, Colour("win1card"));
            // Single shows that one pick is stored for the match, holding the tapped side's team.
            Assert.Equal("Russia", PredictFragmentG16.lstMPGroup16.Single().WinTeamName);

            Device.Tap("win2card", 0);
            Assert.Equal(new[] { "+", "WIN" }, Marks());
            // Choosing the other side moves the mark and the red colour to it and resets the first
            // card to white.
            Assert.Equal(new[] { Color.White.ToArgb, Color.Red.ToArgb }, new[] { Colour("win1card"), Colour("win2card") });

            Device.Tap("win2card", 0);
            // Tapping the chosen side again clears the pick, so neither side is marked.
            Assert.Equal(new[] { "+", "+" }, Marks());

            Device.Tap("recyclerView", 1);
            Assert.Equal((nameof(BrowseItemDetailActivity), "Egypt vs Uruguay"), (Device.Top.GetType().Name, Device.Top.Title));
        }

        [Fact]
        public void SearchActivityFiltersTheListAsYouType()
        {
            Start("SearchActivity");
            var list = (ListView)Device.Find("searchlist");
            // Shadows the shared Rows helper, because this screen is a ListView read through its
            // child views.
            string[] Rows() => Enumerable.Range(0, list.ChildCount).Select(i => ((TextView)list.GetChildAt(i)).Text).ToArray();

            Assert.Equal(40, Rows().Length);
            Device.Type("teamsearch", "saudi");
            // The same pair of matches is expected four times in a row, giving 8 rows.
            Assert.Equal(Enumerable.Repeat(new[] { "RUSSIA VS SAUDI ARABIA", "BRAZIL VS SAUDI ARABIA" }, 4).SelectMany(r => r), Rows());
            Device.Type("teamsearch", "");
            Assert.Equal(40, Rows().Length);
        }

        [Fact]
        public void VideoActivityPagesShowTheirTitles()
        {
            Start("VideoActivity");

            Assert.Equal("Slide 1", Text("textView2"));
            Device.Swipe("pager", 2);
            Assert.Equal("Slide 3", Text("textView2"));
            // The page title has no space ("Slide3"), while the page's own text has one ("Slide
            // 3").
            Assert.Equal("Slide3", ((ViewPager)Device.Find("pager")).Adapter.GetPageTitleFormatted(2).ToString());
        }
    }
}
