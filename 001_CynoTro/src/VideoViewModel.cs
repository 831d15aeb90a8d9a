using CynoTro.Models;
using System;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace CynoTro
{
    /// <summary>
    /// Holds the video list for binding. Loading replaces its contents; adding appends an item and
    /// forwards it to the data store.
    /// </summary>
    public class VideoViewModel : BaseViewModel
    {
        public ObservableCollection<Video> Video { get; set; }
        public Command LoadVideoCommand { get; set; }
        public Command AddVideoCommand { get; set; }

        public VideoViewModel()
        {
            Title = "Video";
            Video = new ObservableCollection<Video>();
            LoadVideoCommand = new Command(async () => await ExecuteLoadVideoCommand());
            // The item appears in the list before the store call finishes, and leaves it again if
            // that call fails.
            AddVideoCommand = new Command<Video>(async video => await AddVideo(video));

        }

        /// <summary>
        /// The load Video command excuting code
        /// </summary>
        async Task ExecuteLoadVideoCommand()
        {
            //if Busy skip function
            if (IsBusy)
                return;
            // This is set before the try, so a second load started during the fetch returns at
            // once and cannot interleave its Clear and Add calls.
            IsBusy = true;

            try
            {
                //clear loaded Video
                Video.Clear();

                //Add All Video to list
                var Videos = await DataStore.GetAllVideosAsync(true, "1");
                foreach (var video in Videos)
                {
                    Video.Add(video);
                }

            }
            catch (Exception ex)
            {


            }
            finally
            {
                // This is reset in finally so that a thrown load does not leave every later load
                // returning early.
                IsBusy = false;
            }
        }

        /// <summary>
        /// to add Video item to data store
        /// </summary>
        /// <param name="video"></param>
        async Task AddVideo(Video video)
        {
            //add to current view
            Video.Add(video);

            //send to data store for update
            try
            {
                if (await DataStore.AddVideoAsync(video))
                    return;
            }
            catch (Exception)
            {
            }
            // Not stored: the item leaves the list again.
            Video.Remove(video);

        }
    }
}
