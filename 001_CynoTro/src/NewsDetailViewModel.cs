using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CynoTro
{
    /// <summary>
    /// Holds news detail items for binding. Its commands clear and reload from the data store, or
    /// append and forward a new item.
    /// </summary>
    public class NewsDetailViewModel : BaseViewModel
    {
        public ObservableCollection<NewsDetail> NewsD { get; set; }
        public Command LoadNewsDetailCommand { get; set; }
        public Command AddNewsDeatilCommand { get; set; }

        public NewsDetailViewModel()
        {
            Title = "News Detail";
            NewsD = new ObservableCollection<NewsDetail>();
            LoadNewsDetailCommand = new Command(async () => await ExecuteLoadNewsDetailCommand());
            // Adding shows the item at once and then sends it to the data store; it leaves the
            // list again if the store call fails.
            AddNewsDeatilCommand = new Command<NewsDetail>(async nd => await AddNewsDetail(nd));
        }

        /// <summary>
        /// The load Newsdetail command excuting code
        /// </summary>
        async Task ExecuteLoadNewsDetailCommand()
        {
            //if Busy skip function
            if (IsBusy)
                return;
            // While this is set, repeated load calls return without doing anything.
            IsBusy = true;

            try
            {
                //clear loaded Newsdetail
                NewsD.Clear();

                var NewsDs = await DataStore.GetNewsDetailAsync(true, "1");
                NewsD.Add(Newtonsoft.Json.JsonConvert.DeserializeObject<NewsDetail>(NewsDs));

            }
            catch (Exception ex)
            {


            }
            finally
            {
                // This is cleared in finally so that loads can run again after an exception.
                IsBusy = false;
            }
        }

        /// <summary>
        /// to add Newsdetail item to data store
        /// </summary>
        /// <param name="newsD"></param>
        async Task AddNewsDetail(NewsDetail newsD)
        {
            //add to current view
            NewsD.Add(newsD);

            //send to data store for update
            try
            {
                if (await DataStore.AddNewsDetailAsync(newsD))
                    return;
            }
            catch (Exception)
            {
            }
            // Not stored: the item leaves the list again.
            NewsD.Remove(newsD);

        }
    }
}
