/*
 * Backs a picture gallery page: LoadImageCommand replaces the Picture collection with images from
 * the data store, and AddImageCommand shows a picture at once and keeps it only if the store
 * accepts it. Both go through BaseViewModel's DataStore, and loading uses IsBusy to refuse
 * overlapping runs.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using CynoTro.Models;
using System.Collections.ObjectModel;
namespace CynoTro
{
    public class GalleryViewModel : BaseViewModel
    {
        public ObservableCollection<Picture> Picture { get; set; }
        public Command LoadImageCommand { get; set; }
        public Command AddImageCommand { get; set; }
        public GalleryViewModel()
        {
            Title = "Gallery";
            Picture = new ObservableCollection<Picture>();
            LoadImageCommand = new Command(async () => await ExecuteLoadImageCommand());

            AddImageCommand = new Command<Picture>(async (Picture picture) => await AddPicture(picture));
        }
        async Task ExecuteLoadImageCommand()
        {
            // A second load while one is running returns at once instead of clearing the list
            // under it.
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                // Cleared before the fetch, so an exception leaves the list empty or partly
                // filled, and the error is dropped.
                Picture.Clear();
                var items = await DataStore.GetAllImagesAsync(true, "1");
                foreach (var item in items)
                {
                    Picture.Add(item);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs on success and failure alike, so a failed load does not block the next one.
                IsBusy = false;
            }
        }

        /// <summary>
        /// The picture is added on screen before it is saved, and leaves the list again if saving
        /// fails.
        /// </summary>
        async Task AddPicture(Picture picture)
        {
            Picture.Add(picture);

            try
            {
                if (await DataStore.AddImageAsync(picture))
                    return;
            }
            catch (Exception)
            {
            }
            // Not stored: the item leaves the list again.
            Picture.Remove(picture);
        }
    }
}
