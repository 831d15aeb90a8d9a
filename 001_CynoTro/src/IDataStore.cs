/*
 * Declares the fetch and add calls the view models make on the data store. Every fetch takes
 * forceRefresh, which is false by default, and returns a task. Fixtures, groups, teams, players,
 * stadiums, shop items and group points have fetch calls only.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CynoTro.Models;

namespace CynoTro.DataBase
{
    /// <summary>
    /// What the view models ask of the data store that App.Initialize registers.
    /// </summary>
    public interface IDataStore<T>
    {
        Task<IEnumerable<News>> GetAllNewsAsync(bool forceRefresh = false);
        Task<bool> AddNewsAsync(News item);
        /// <summary>
        /// The page number is passed as text, "1" by default, and the videos call below takes it
        /// the same way.
        /// </summary>
        Task<IEnumerable<Picture>> GetAllImagesAsync(bool forceRefresh = false, string pageno = "1");
        Task<bool> AddImageAsync(Picture item);
        Task<IEnumerable<Video>> GetAllVideosAsync(bool forceRefresh = false, string pageno = "1");
        Task<bool> AddVideoAsync(Video item);
        /// <summary>
        /// Unlike the list fetches, one news item's detail comes back as a single string, while
        /// AddNewsDetailAsync takes a NewsDetail object.
        /// </summary>
        Task<string> GetNewsDetailAsync(bool forceRefresh = false, string newsid = "1");
        Task<bool> AddNewsDetailAsync(NewsDetail item);
        Task<IEnumerable<Fixture>> GetAllFixturesAsync(bool forceRefresh = false);
        Task<IEnumerable<Group>> GetAllGroupsAsync(bool forceRefresh = false, string teamname = "");
        Task<IEnumerable<Team>> GetAllTeamsAsync(bool forceRefresh = false);
        /// <summary>
        /// Both filters are strings: the team is empty by default and isstar is "0".
        /// </summary>
        Task<IEnumerable<Player>> GetAllPlayersAsync(bool forceRefresh = false, string team = "", string isstar = "0");
        Task<IEnumerable<Stadium>> GetAllStadiumsAsync(bool forceRefresh = false);
        Task<IEnumerable<ShopItem>> GetAllShopItemsAsync(bool forceRefresh = false);
        Task<IEnumerable<GroupPoint>> GetAllPointsAsync(bool forceRefresh = false);
    }
}
