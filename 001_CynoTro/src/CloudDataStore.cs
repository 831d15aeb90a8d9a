/*
 * Fetches football tournament data (fixtures, group standings, news, stadiums, players, teams,
 * shop items, points, images, videos and search suggestions) from a backend rooted at
 * App.BackendUrl, and sends news and media items back to it. Each Get method contacts the server
 * only when forceRefresh is true and the device reports a connection; in every other case it
 * returns whatever its cache field last held. Fetches post form-encoded fields, fail the returned
 * task on a non-success status, and replace their cache field with the deserialized JSON. The Add,
 * Update and Delete methods send JSON or an id to api/item paths and report the HTTP outcome as a
 * bool instead of a status exception. Group standings arrive one team per row and are folded into
 * up to eight Group objects before being returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Plugin.Connectivity;
using CynoTro.Models;
using CynoTro.DataBase;

namespace CynoTro
{
    public class CloudDataStore : IDataStore<Item>
    {
        /// <summary>
        /// One client serves every request, so all relative paths resolve against the same
        /// BaseAddress.
        /// </summary>
        private readonly HttpClient client;
        /// <summary>
        /// Each of the fields below caches the last successful fetch of one kind of data and is
        /// returned unchanged when no refresh happens.
        /// </summary>
        private IEnumerable<News> news;
        private IEnumerable<Fixture> fixtures;
        private IEnumerable<Group> groups;
        /// <summary>
        /// Reused across group refreshes: it is cleared and refilled, never replaced, so it and the
        /// groups field refer to the same list.
        /// </summary>
        private List<Group> groupslst;
        /// <summary>
        /// Raw per-team standing rows from the last group refresh, kept before they are folded into
        /// Group objects.
        /// </summary>
        private IEnumerable<GroupP> groupsP;
        private IEnumerable<Stadium> stadiums;
        private IEnumerable<Player> players;
        private IEnumerable<Team> teams;
        private IEnumerable<ShopItem> shopItems;
		private NewsDetail nd;
		private IEnumerable<Picture> pics;
		private IEnumerable<Video> vdos;
        private IEnumerable<GroupPoint> gp;
        private IEnumerable<SearchSuggestion> searches;

        public CloudDataStore()
        {
			client = new HttpClient(new ModernHttpClient.NativeMessageHandler());
            // The trailing slash makes relative paths such as "send_fcm_token" append to the base
            // path instead of replacing its last segment.
            client.BaseAddress = new Uri($"{App.BackendUrl}/");

            // stadiums, players, teams and shopItems are not set here, so their Get methods return
            // null until their first successful refresh.
            news = new List<News>();
            fixtures = new List<Fixture>();
            groups = new List<Group>();
            groupslst = new List<Group>();
            groupsP = new List<GroupP>();
            pics = new List<Picture>();
            vdos = new List<Video>();
			nd = new NewsDetail();
            gp = new List<GroupPoint>();
            searches = new List<SearchSuggestion>();
        }

        /// <summary>
        /// A failed status from EnsureSuccessStatusCode faults the returned task, for a caller that
        /// awaits it; a caller that does not is not stopped by it.
        /// </summary>
        public async Task sendFCMidAsync(bool forceRefresh = false, string fcm_token = "", string deviceid = "")
		{
            // Without forceRefresh, or while offline, the task completes without sending anything.
            if (forceRefresh && CrossConnectivity.Current.IsConnected)
			{
                var postData = new FormUrlEncodedContent(new[]
                {
					new KeyValuePair<string, string>("fcm_token", fcm_token),
                    new KeyValuePair<string, string>("device_id", deviceid)
                });


                var response = await client.PostAsync("send_fcm_token", postData);

				response.EnsureSuccessStatusCode();

            }
        }

        /// <summary>
        /// Sends App.offsetHour and App.offsetMin with the request; the fixtures list is replaced
        /// only after a successful response.
        /// </summary>
        public async Task<IEnumerable<Fixture>> GetAllFixturesAsync(bool forceRefresh = false)
        {
            if (forceRefresh && CrossConnectivity.Current.IsConnected)
            {
                var postData = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("offsethour", App.offsetHour.ToString()),
                    new KeyValuePair<string, string>("offsetmin", App.offsetMin.ToString())
                });


                var response = await client.PostAsync("fetch_tormetro_worldcup_fixtures", postData);

                // On a failed status the task faults before the cache line below, so the previous
                // fixtures stay cached.
                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync();
                fixtures = JsonConvert.DeserializeObject<IEnumerable<Fixture>>(content);
            }

            return fixtures;
        }

        /// <summary>
        /// Posts teamname and rebuilds the group list from the returned standing rows; without a
        /// refresh it returns the groups built by the last refresh, or an empty list before the
        /// first.
        /// </summary>
        public async Task<IEnumerable<Group>> GetAllGroupsAsync(bool forceRefresh = false, string teamname = "")
        {
            if (forceRefresh && CrossConnectivity.Current.IsConnected)
            {
                var postData = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("teamname", teamname)
                });

                var response = await client.PostAsync("fetch_tormetro_worldcup_groupspoint", postData);

                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync();

                groupsP = JsonConvert.DeserializeObject<IEnumerable<GroupP>>(content);
                // A fresh Group per letter on each refresh; a group's Id is set only when at least
                // one row lands in it, and that Id is what decides below whether the group is
                // returned.
                Group grp1 = new Group();
                Group grp2 = new Group();
                Group grp3 = new Group();
                Group grp4 = new Group();
                Group grp5 = new Group();
                Group grp6 = new Group();
                Group grp7 = new Group();
                Group grp8 = new Group();

                // A row goes to the group whose letter ends its name, so "H" and "Group H" both go
                // to the eighth group.
                foreach (var gtp in groupsP)
                {
                    // The letters are tested in order A to H and the first match wins; a row whose
                    // name ends in any other character is dropped, and a null GroupName throws
                    // here.
                    if (gtp.GroupName.EndsWith("A"))
                    {
                        grp1.Id = 1;
                        setgroupdata(grp1, gtp);
                    }
                    else if (gtp.GroupName.EndsWith("B"))
                    {
                        grp2.Id = 2;
                        setgroupdata(grp2, gtp);
                    }
                    else if (gtp.GroupName.EndsWith("C"))
                    {
                        grp3.Id = 3;
                        setgroupdata(grp3, gtp);
                    }
                    else if (gtp.GroupName.EndsWith("D"))
                    {
                        grp4.Id = 4;
                        setgroupdata(grp4, gtp);
                    }
                    else if (gtp.GroupName.EndsWith("E"))
                    {
                        grp5.Id = 5;
                        setgroupdata(grp5, gtp);
                    }
                    else if (gtp.GroupName.EndsWith("F"))
                    {
                        grp6.Id = 6;
                        setgroupdata(grp6, gtp);
                    }
                    else if (gtp.GroupName.EndsWith("G"))
                    {
                        grp7.Id = 7;
                        setgroupdata(grp7, gtp);
                    }
                    else if (gtp.GroupName.EndsWith("H"))
                    {
                        grp8.Id = 8;
                        setgroupdata(grp8, gtp);
                    }
                }
                // Cleared before refilling so only this refresh's groups remain; groups are added
                // in A to H order whatever order the rows came in, and empty groups are skipped.
                groupslst.Clear();
                if (grp1.Id > 0)
                    groupslst.Add(grp1);
                if (grp2.Id > 0)
                    groupslst.Add(grp2);
                if (grp3.Id > 0)
                    groupslst.Add(grp3);
                if (grp4.Id > 0)
                    groupslst.Add(grp4);
                if (grp5.Id > 0)
                    groupslst.Add(grp5);
                if (grp6.Id > 0)
                    groupslst.Add(grp6);
                if (grp7.Id > 0)
                    groupslst.Add(grp7);
                if (grp8.Id > 0)
                    groupslst.Add(grp8);

            }
            // Outside the refresh branch on purpose: callers receive the shared list itself rather
            // than a copy, so a later refresh's Clear and refill changes what earlier callers
            // hold.
            groups = groupslst.AsEnumerable<Group>();

            return groups;
        }
        /// <summary>
        /// Copies one team row into one of the four team slots of a group, choosing the slot from
        /// the row's Id modulo 4. Id 1 fills Team1, 2 fills Team2, 3 fills Team3, 4 fills Team4,
        /// then 5 wraps to Team1; for example Id 6 gives 6 % 4 = 2, so Team2. A later row with the
        /// same remainder overwrites the earlier one.
        /// </summary>
        private void setgroupdata(Group grp, GroupP gp)
        {
            // Set on every call, so the group's name is that of the last row routed to it.
            grp.GroupName = gp.GroupName;
            // A negative Id gives a negative remainder in C# (for example -3 % 4 is -3), which
            // matches no branch, so only the name is copied.
            if (gp.Id % 4 == 1)
            {
                grp.Team1Name = gp.TeamName;
                grp.Team1MP = gp.TeamMP;
                grp.Team1W = gp.TeamW;
                grp.Team1D = gp.TeamD;
                grp.Team1L = gp.TeamL;
                grp.Team1GF = gp.TeamGF;
                grp.Team1GA = gp.TeamGA;
                grp.Team1GD = gp.TeamGD;
                grp.Team1Pts = gp.TeamPts;
                grp.Team1ImgName = gp.TeamImgName;
            }
            else if (gp.Id % 4 == 2)
            {
                grp.Team2Name = gp.TeamName;
                grp.Team2MP = gp.TeamMP;
                grp.Team2W = gp.TeamW;
                grp.Team2D = gp.TeamD;
                grp.Team2L = gp.TeamL;
                grp.Team2GF = gp.TeamGF;
                grp.Team2GA = gp.TeamGA;
                grp.Team2GD = gp.TeamGD;
                grp.Team2Pts = gp.TeamPts;
                grp.Team2ImgName = gp.TeamImgName;


            }
            else if (gp.Id % 4 == 3)
            {
                grp.Team3Name = gp.TeamName;
                grp.Team3MP = gp.TeamMP;
                grp.Team3W = gp.TeamW;
                grp.Team3D = gp.TeamD;
                grp.Team3L = gp.TeamL;
                grp.Team3GF = gp.TeamGF;
                grp.Team3GA = gp.TeamGA;
                grp.Team3GD = gp.TeamGD;
                grp.Team3Pts = gp.TeamPts;
                grp.Team3ImgName = gp.TeamImgName;
            }
            else if (gp.Id % 4 == 0)
            {
                grp.Team4Name = gp.TeamName;
                grp.Team4MP = gp.TeamMP;
                grp.Team4W = gp.TeamW;
                grp.Team4D = gp.TeamD;
                grp.Team4L = gp.TeamL;
                grp.Team4GF = gp.TeamGF;
                grp.Team4GA = gp.TeamGA;
                grp.Team4GD = gp.TeamGD;
                grp.Team4Pts = gp.TeamPts;
                grp.Team4ImgName = gp.TeamImgName;
            }
        }

        public async Task<IEnumerable<News>> GetAllNewsAsync(bool forceRefresh = false)
        {

			
            // The request always asks for pageno "2"; the news cache is replaced wholesale on
            // success.
            if (forceRefresh && CrossConnectivity.Current.IsConnected)
            {
                var postData = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("pageno", "2")
                });
                var response = await client.PostAsync($"fetch_tormetro_worldcup_news", postData);
               
                  response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync();
                news = JsonConvert.DeserializeObject<IEnumerable<News>>(content);
             }

            return news;
                
        }

        public async Task<IEnumerable<SearchSuggestion>> GetAllSearchSuggestionsAsync(bool forceRefresh = false)
        {
            // Uses the same fixed pageno "2" form field as the news request.
            if (forceRefresh && CrossConnectivity.Current.IsConnected)
            {
                var postData = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("pageno", "2")
                });
                var response = await client.PostAsync($"fetch_tormetro_worldcup_searchSuggestions", postData);

                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync();
                searches = JsonConvert.DeserializeObject<IEnumerable<SearchSuggestion>>(content);
            }

            return searches;

        }

        public async Task<IEnumerable<Stadium>> GetAllStadiumsAsync(bool forceRefresh = false)
        {
            if (forceRefresh && CrossConnectivity.Current.IsConnected)
            {
                // Sends only an apikey field; the stadium cache is null until this branch succeeds
                // once.
                var postData = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("apikey", "YOUR_API_KEY")
                });
                var response = await client.PostAsync($"fetch_tormetro_worldcup_stadiums", postData);
                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync();
                stadiums = JsonConvert.DeserializeObject<IEnumerable<Stadium>>(content);
			}

            return stadiums;
        }

        /// <summary>
        /// team and isstar are posted as given; with the defaults, an empty team and isstar "0" are
        /// sent.
        /// </summary>
        public async Task<IEnumerable<Player>> GetAllPlayersAsync(bool forceRefresh = false, string team="" , string isstar="0")
        {
            if (forceRefresh && CrossConnectivity.Current.IsConnected)
            {
                // Each refresh replaces the cache, so the players returned reflect only the
                // filters of the most recent refresh.
                var postData = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("team", team),
                    new KeyValuePair<string, string>("isstar", isstar)
                });
                var response = await client.PostAsync($"fetch_tormetro_worldcup_players", postData);
                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync();
                players = JsonConvert.DeserializeObject<IEnumerable<Player>>(content);
            }

            return players;
        }
        public async Task<IEnumerable<Team>> GetAllTeamsAsync(bool forceRefresh = false)
        {
            if (forceRefresh && CrossConnectivity.Current.IsConnected)
            {
                var postData = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("apikey", "YOUR_API_KEY")
                });
                var response = await client.PostAsync($"fetch_tormetro_worldcup_teams", postData);
                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync();
                teams = JsonConvert.DeserializeObject<IEnumerable<Team>>(content);
            }

            return teams;
        }

        /// <summary>
        /// Same pattern as the team and stadium fetches: an apikey field is posted and the cache
        /// stays null until a refresh succeeds.
        /// </summary>
        public async Task<IEnumerable<ShopItem>> GetAllShopItemsAsync(bool forceRefresh = false)
        {
            if (forceRefresh && CrossConnectivity.Current.IsConnected)
            {
				var postData = new FormUrlEncodedContent(new[]
				{
					new KeyValuePair<string, string>("apikey", "YOUR_API_KEY")
				});
                var response = await client.PostAsync($"fetch_tormetro_worldcup_shopitems", postData);
				response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync();
                shopItems = JsonConvert.DeserializeObject<IEnumerable<ShopItem>>(content);
			}

            return shopItems;
        }

        public async Task<IEnumerable<GroupPoint>> GetAllPointsAsync(bool forceRefresh = false)
        {

            if (forceRefresh && CrossConnectivity.Current.IsConnected)
            {
                var postData = new FormUrlEncodedContent(new[]
                {
                    new KeyValuePair<string, string>("pageno", "2")
                });
                var response = await client.PostAsync($"fetch_tormetro_worldcup_groups_points", postData);

                response.EnsureSuccessStatusCode();

                var content = await response.Content.ReadAsStringAsync();
                // The points come wrapped in a Response envelope whose data member is itself a
                // JSON string, so the body is deserialized twice: once for the envelope, then its
                // data for the points.
                var ress = JsonConvert.DeserializeObject<Response>(content);
                gp = JsonConvert.DeserializeObject<IEnumerable<GroupPoint>>(ress.data);

            }

            return gp;

        }

        /// <summary>
        /// Unlike the list fetches, nothing is cached: without a refresh, or while offline, it
        /// returns the data of a newly constructed Response rather than any earlier result.
        /// </summary>
        public async Task<string> GetNewsDetailAsync(bool forceRefresh = false, string newsid = "1")
        {
            Response ress = new Response();
			if (forceRefresh && CrossConnectivity.Current.IsConnected)
			{
                var postData = new FormUrlEncodedContent(new[]
                {
					new KeyValuePair<string, string>("newsid", newsid)
                });
				var response = await client.PostAsync($"fetch_tormetro_worldcup_detail_news", postData);

				response.EnsureSuccessStatusCode();

				var content = await response.Content.ReadAsStringAsync();
                // The detail text is returned as the raw data string of the envelope, leaving any
                // further parsing to the caller.
                ress = JsonConvert.DeserializeObject<Response>(content);
			}

			return ress.data;

		}

		/// <summary>
		/// Requests one page by pageno and replaces the picture cache with that page alone; earlier
		/// pages are not kept.
		/// </summary>
		public async Task<IEnumerable<Picture>> GetAllImagesAsync(bool forceRefresh = false, string pageno = "1")
		{
            if (forceRefresh && CrossConnectivity.Current.IsConnected)
			{
                var postData = new FormUrlEncodedContent(new[]
                {
					new KeyValuePair<string, string>("pageno", pageno)
                });
				var response = await client.PostAsync($"fetch_tormetro_worldcup_images", postData);

				response.EnsureSuccessStatusCode();

				var content = await response.Content.ReadAsStringAsync();
				pics = JsonConvert.DeserializeObject<IEnumerable<Picture>>(content);
			}

			return pics;
		}

		/// <summary>
		/// Same paging rule as the images: each refresh caches only the requested page.
		/// </summary>
		public async Task<IEnumerable<Video>> GetAllVideosAsync(bool forceRefresh = false, string pageno = "1")
		{
			if (forceRefresh && CrossConnectivity.Current.IsConnected)
			{
                var postData = new FormUrlEncodedContent(new[]
                {
					new KeyValuePair<string, string>("pageno", pageno)
                });
				var response = await client.PostAsync($"fetch_tormetro_worldcup_videos", postData);

				response.EnsureSuccessStatusCode();

				var content = await response.Content.ReadAsStringAsync();
                vdos = JsonConvert.DeserializeObject<IEnumerable<Video>>(content);
			}

			return vdos;
		}

        /// <summary>
        /// Uses GET on api/item instead of the form-posted fetch endpoints, and returns null
        /// without a request when id is null or the device is offline.
        /// </summary>
        public async Task<News> GetSingleNewsAsync(string id)
        {
            if (id != null && CrossConnectivity.Current.IsConnected)
            {
                // GetStringAsync throws on a non-success status, so a missing item faults the task
                // rather than returning null.
                var json = await client.GetStringAsync($"api/item/{id}");
                // Deserialization runs on a thread-pool thread via Task.Run, off the calling
                // context.
                return await Task.Run(() => JsonConvert.DeserializeObject<News>(json));
            }

            return null;
        }

        /// <summary>
        /// Returns false without any request for a null item or while offline; otherwise the result
        /// is whether the server answered with a success status.
        /// </summary>
        public async Task<bool> AddNewsAsync(News item)
        {
            if (item == null || !CrossConnectivity.Current.IsConnected)
                return false;

            var serializedItem = JsonConvert.SerializeObject(item);

            // The news, news detail, image and video add methods all post to the same api/item
            // path, so only the JSON body tells the server what kind of item it received.
            var response = await client.PostAsync($"api/item", new StringContent(serializedItem, Encoding.UTF8, "application/json"));

            return response.IsSuccessStatusCode;
        }

        public async Task<bool> AddNewsDetailAsync(NewsDetail item)
        {
            if (item == null || !CrossConnectivity.Current.IsConnected)
                return false;

            var serializedItem = JsonConvert.SerializeObject(item);

            var response = await client.PostAsync($"api/item", new StringContent(serializedItem, Encoding.UTF8, "application/json"));

            return response.IsSuccessStatusCode;
        }

		public async Task<bool> AddImageAsync(Picture item)
		{
			if (item == null || !CrossConnectivity.Current.IsConnected)
				return false;

			var serializedItem = JsonConvert.SerializeObject(item);

			var response = await client.PostAsync($"api/item", new StringContent(serializedItem, Encoding.UTF8, "application/json"));

			return response.IsSuccessStatusCode;
		}

		public async Task<bool> AddVideoAsync(Video item)
		{
			if (item == null || !CrossConnectivity.Current.IsConnected)
				return false;

			var serializedItem = JsonConvert.SerializeObject(item);

			var response = await client.PostAsync($"api/item", new StringContent(serializedItem, Encoding.UTF8, "application/json"));

			return response.IsSuccessStatusCode;
		}

        public async Task<bool> UpdateNewsAsync(News item)
        {
            // An item without an Id is rejected because the Id forms the request path below.
            if (item == null || item.Id == null || !CrossConnectivity.Current.IsConnected)
                return false;

            var serializedItem = JsonConvert.SerializeObject(item);
            var buffer = Encoding.UTF8.GetBytes(serializedItem);
            // The body is raw UTF-8 bytes with no Content-Type header set, unlike the Add methods,
            // which send application/json.
            var byteContent = new ByteArrayContent(buffer);

            var response = await client.PutAsync($"api/item/{item.Id}", byteContent);

            return response.IsSuccessStatusCode;
        }

        public async Task<bool> DeleteNewsAsync(string id)
        {
            // Both null and empty ids return false without a request, since either would leave the
            // path as api/item/ with no id.
            if (string.IsNullOrEmpty(id) || !CrossConnectivity.Current.IsConnected)
                return false;

            var response = await client.DeleteAsync($"api/item/{id}");

            return response.IsSuccessStatusCode;
        }
    }
}
