/*
 * Runs each view model's load and add commands, and CloudDataStore's calls, against a backend
 * reached through the device's host map. Most tests use the shared server. Tests that post data or
 * need their own data start a backend of their own. Dispose points the app back at the shared
 * server, which was captured when the test was built. Offline behaviour is tested by switching
 * HostMap.Online off and back on.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android.Net;
using CynoTro.DataBase;
using CynoTro.Models;
using CynoTro.Share;
using CynoTro.ViewModels;
using Xunit;

namespace CynoTro.Tests
{
    public class DataLayerTests : IDisposable
    {
        /// <summary>
        /// Captured at construction, before any test starts its own backend, so Dispose has the
        /// shared one to return to.
        /// </summary>
        readonly Backend.BackendServer server = TestApp.Server;

        public void Dispose() => TestApp.Use(server);

        /// <summary>
        /// Taken from the service locator and cast, so it fails if a different
        /// IDataStore&lt;Item&gt; is registered.
        /// </summary>
        static CloudDataStore Store => (CloudDataStore)ServiceLocator.Instance.Get<IDataStore<Item>>();

        [Fact]
        public async Task EachLoadCommandFillsItsCollectionFromTheBackend()
        {
            var news = new ItemsViewModel();
            await TestApp.Run(news, news.LoadNewsCommand);
            var gallery = new GalleryViewModel();
            await TestApp.Run(gallery, gallery.LoadImageCommand);
            var videos = new VideoViewModel();
            await TestApp.Run(videos, videos.LoadVideoCommand);
            var teams = new TeamViewModel();
            await TestApp.Run(teams, teams.LoadPTeamCommand);
            var players = new AllPlayerViewModel();
            await TestApp.Run(players, players.LoadAllPlayerCommand);
            var stadiums = new StadiumViewModel();
            await TestApp.Run(stadiums, stadiums.LoadStadiumCommand);
            var shop = new ShopItemViewModel();
            await TestApp.Run(shop, shop.LoadShopItemCommand);
            var points = new GroupPointsViewModel();
            await TestApp.Run(points, points.LoadPointsCommand);
            var detail = new NewsDetailViewModel();
            await TestApp.Run(detail, detail.LoadNewsDetailCommand);

            // These counts are those of the shared backend's data. Detail item "1" must match news
            // item "1".
            Assert.Equal(8, news.News.Count);
            Assert.Equal(10, gallery.Picture.Count);
            Assert.Equal(6, videos.Video.Count);
            Assert.Equal(32, teams.Teams.Count);
            Assert.Equal(64, players.Players.Count);
            Assert.Equal("Luzhniki Stadium", stadiums.Stadiums[0].StadiumName);
            Assert.Equal(4, shop.ShopItems.Count);
            Assert.Equal(32, points.GroupPoints.Count);
            Assert.Equal(news.News.Single(n => n.Id == "1").Title, detail.NewsD.Single().Title);
        }

        [Fact]
        public async Task FixturesAreFilteredByVenueElseTeamElseGroup()
        {
            // Arguments are venue, team, group and a flag. With three empty filters, both flag
            // values give all 48 fixtures.
            var all = new FixtureViewModel("", "", "", false);
            await TestApp.Run(all, all.LoadFixtureCommand);
            var local = new FixtureViewModel("", "", "", true);
            await TestApp.Run(local, local.LoadFixtureCommand);
            // A venue is given, so the team and group filters are ignored and every fixture is at
            // Luzhniki.
            var venue = new FixtureViewModel("Luzhniki", "bra", "A", false);
            await TestApp.Run(venue, venue.LoadFixtureCommand);
            // A whitespace venue counts as none, so "bra" filters by team and gives Brazil's 3
            // matches.
            var team = new FixtureViewModel(" ", "bra", "A", false);
            await TestApp.Run(team, team.LoadFixtureCommand);
            // Null venue and team leave the group filter. Lower-case "a" gives group A's 6
            // matches.
            var group = new FixtureViewModel(null, null, "a", false);
            await TestApp.Run(group, group.LoadFixtureCommand);

            Assert.Equal(48, all.Fixtures.Count);
            Assert.Equal(48, local.Fixtures.Count);
            Assert.NotEmpty(venue.Fixtures);
            Assert.All(venue.Fixtures, f => Assert.Contains("Luzhniki", f.Stadium));
            Assert.Equal(3, team.Fixtures.Count);
            Assert.All(team.Fixtures, f => Assert.Contains("Brazil", f.Team1Name + f.Team2Name));
            Assert.Equal(6, group.Fixtures.Count);
            Assert.All(group.Fixtures, f => Assert.Equal("A", f.TeamGroupName));
        }

        [Fact]
        public async Task GroupsAreBuiltFromPerTeamRowsInTheirSlots()
        {
            var groups = new GroupViewModel(null);
            await TestApp.Run(groups, groups.LoadGroupCommand);

            Assert.Equal("ABCDEFGH", string.Concat(groups.Groups.Select(g => g.GroupName)));
            // Each group must fill its four slots with four different non-null names.
            Assert.All(groups.Groups, g => Assert.Equal(4, new[] { g.Team1Name, g.Team2Name, g.Team3Name, g.Team4Name }.Distinct().Count(n => n != null)));
        }

        [Fact]
        public async Task AGroupRowGoesToTheLetterItsNameEndsWithAndToTheSlotOfItsIdModuloFour()
        {
            // A data file with two groups, "B" and "Group H", each holding one team and no other
            // data.
            var file = Path.GetTempFileName();
            File.WriteAllText(file, @"{""Groups"":[{""Id"":1,""GroupName"":""B""},{""Id"":2,""GroupName"":""Group H""}],
                ""Teams"":[{""Id"":1,""TeamName"":""Aland"",""GroupName"":""B"",""FlagUrl"":""flag""},{""Id"":2,""TeamName"":""Holm"",""GroupName"":""Group H"",""FlagUrl"":""flag""}],
                ""Stadiums"":[],""Fixtures"":[],""Players"":[],""News"":[],""Pictures"":[],""Videos"":[],""ShopItems"":[],""Points"":{""Win"":3,""Draw"":1,""Loss"":0}}");
            // While this backend runs the view model reads from it. Disposing stops it, and the
            // test's Dispose restores the shared server.
            using (TestApp.StartBackend(file))
            {
                var groups = new GroupViewModel("");
                await TestApp.Run(groups, groups.LoadGroupCommand);

                Assert.Equal(new[] { "B", "Group H" }, groups.Groups.Select(g => g.GroupName));
                // The Id comes from the letter the name ends with, counting A as 1. So B gives 2
                // and "Group H" gives 8.
                Assert.Equal(new[] { 2, 8 }, groups.Groups.Select(g => g.Id));
                // Team names are upper-cased, so Aland shows as ALAND.
                Assert.Equal("ALAND", groups.Groups[0].Team1Name);
                Assert.Equal("HOLM", groups.Groups[1].Team1Name);
            }
        }

        [Fact]
        public async Task PlayersAreFilteredByTeamAndStarFlag()
        {
            // Team "Brazil" with flag "0" gives 2 players. No team with flag "1" gives the 21
            // players so flagged.
            var brazil = new PlayerViewModel("Brazil", "0");
            await TestApp.Run(brazil, brazil.LoadPlayerCommand);
            var stars = new PlayerViewModel(null, "1");
            await TestApp.Run(stars, stars.LoadPlayerCommand);

            Assert.Equal(2, brazil.Players.Count);
            Assert.Equal(21, stars.Players.Count);
        }

        [Fact]
        public async Task AddedItemsAreShownAndPosted()
        {
            // A backend of its own, so the posts leave the shared server's data as it was.
            using var own = TestApp.StartBackend();
            var news = new ItemsViewModel();
            await TestApp.Run(news, news.AddNewsCommand, new News { Id = "90", Title = "Posted" });
            var gallery = new GalleryViewModel();
            await TestApp.Run(gallery, gallery.AddImageCommand, new Picture { Title = "Posted" });
            var videos = new VideoViewModel();
            await TestApp.Run(videos, videos.AddVideoCommand, new Video { ImageUrl = "posted.png" });
            var detail = new NewsDetailViewModel();
            await TestApp.Run(detail, detail.AddNewsDeatilCommand, new NewsDetail { Title = "Posted" });

            Assert.Equal("Posted", news.News.Single().Title);
            Assert.Equal("Posted", gallery.Picture.Single().Title);
            Assert.Equal("posted.png", videos.Video.Single().ImageUrl);
            Assert.Equal("Posted", detail.NewsD.Single().Title);
            // The posted news is read back from the backend by its Id.
            Assert.Equal("Posted", (await Store.GetSingleNewsAsync("90")).Title);

            // Offline nothing is stored, so the item leaves the list again.
            HostMap.Online = false;
            // Offline the post fails, so the item added to the list is removed again.
            var lost = new VideoViewModel();
            await TestApp.Run(lost, lost.AddVideoCommand, new Video { ImageUrl = "lost.png" });
            HostMap.Online = true;
            Assert.Empty(lost.Video);
        }

        [Fact]
        public async Task NewsIsReadUpdatedAndDeletedByItsId()
        {
            using var own = TestApp.StartBackend();
            // Update and delete both return true on success. A second delete of "2" finds nothing
            // and returns false.
            Assert.True(await Store.UpdateNewsAsync(new News { Id = "2", Title = "Changed" }));
            Assert.Equal("Changed", (await Store.GetSingleNewsAsync("2")).Title);
            Assert.True(await Store.DeleteNewsAsync("2"));
            Assert.False(await Store.DeleteNewsAsync("2"));
            // A null Id returns null, and an empty Id deletes nothing.
            Assert.Null(await Store.GetSingleNewsAsync(null));
            Assert.False(await Store.DeleteNewsAsync(""));
        }

        [Fact]
        public async Task StartupDataTokenAndBrowserReachTheirPlaces()
        {
            var primary = await App.getinitialdata();
            await Store.sendFCMidAsync(true, "token-1", "device-1");
            // The About command hands its address to the browser, and the device records each
            // address it is given.
            new AboutViewModel().OpenWebCommand.Execute(null);

            Assert.Equal("https://worldcupapp.example/backend/api_tormetro", primary.BackendURL);
            Assert.Equal("token-1", server.FcmToken("device-1"));
            Assert.Equal("https://xamarin.com/platform", Android.Runtime.Device.Browsed.Last());

            // A failed upload is the caller's to see, not an exception on the main thread.
            TestApp.StartBackend().Dispose();
            await Assert.ThrowsAsync<System.Net.Http.HttpRequestException>(() => Store.sendFCMidAsync(true, "token-2", "device-2"));
        }

        [Fact]
        public async Task OfflineEachLoadReturnsWhatTheStoreLastHeld()
        {
            var fixtures = new FixtureViewModel("", "", "", false);
            await TestApp.Run(fixtures, fixtures.LoadFixtureCommand);
            var groups = new GroupViewModel("");
            await TestApp.Run(groups, groups.LoadGroupCommand);
            // Going offline is inside try/finally so the host map is back online even when an
            // assertion fails.
            HostMap.Online = false;
            try
            {
                Assert.False(App.isInternetConnected());
                await TestApp.Run(fixtures, fixtures.LoadFixtureCommand);
                await TestApp.Run(groups, groups.LoadGroupCommand);
                // Nothing stored for this detail, so offline the call returns null.
                Assert.Null(await Store.GetNewsDetailAsync(true, "1"));
            }
            finally
            {
                HostMap.Online = true;
            }

            // The offline loads left the collections with what the earlier online loads put there.
            Assert.Equal(48, fixtures.Fixtures.Count);
            Assert.Equal(8, groups.Groups.Count);
            Assert.True(App.isInternetConnected());
        }
    }
}
