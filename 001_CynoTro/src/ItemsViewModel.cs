/*
 * Backs the news list page: LoadNewsCommand refills the News collection from the data store,
 * guarded by IsBusy against overlapping runs, and AddNewsCommand adds an item optimistically,
 * rolling it back when the store refuses or throws.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using System.Collections.ObjectModel;


namespace CynoTro
{
    public class ItemsViewModel : BaseViewModel
    {
        public ObservableCollection<News> News { get; set; }
        public Command LoadNewsCommand { get; set; }
        public Command AddNewsCommand { get; set; }

        public ItemsViewModel()
        {
            Title = "Latest News";
            News = new ObservableCollection<News>();

            LoadNewsCommand = new Command(async () => await ExecuteLoadNewsCommand());

            AddNewsCommand = new Command<News>(async (News news) => await AddNews(news));
        }

        async Task ExecuteLoadNewsCommand()
        {
            // Skips a load that starts while another runs, since both would clear and fill the
            // same collection.
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // Emptied before the request; an exception leaves it empty or partly filled, and
                // the error is swallowed.
                News.Clear();
                var items = await DataStore.GetAllNewsAsync(true);
                foreach (var item in items)
                {
                    News.Add(item);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Always reset, so the next load can run after a failure.
                IsBusy = false;
            }
        }

        /// <summary>
        /// The item shows on screen before the store call finishes, and leaves the list again if
        /// saving it fails.
        /// </summary>
        async Task AddNews(News news)
        {
            News.Add(news);

            try
            {
                // A true result returns and keeps the item; a false result and an exception both
                // fall through to the removal below.
                if (await DataStore.AddNewsAsync(news))
                    return;
            }
            catch (Exception)
            {
            }
            // Not stored: the item leaves the list again.
            News.Remove(news);
        }
    }
}
