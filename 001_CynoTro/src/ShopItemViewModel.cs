/*
 * Fills the bindable ShopItems collection from DataStore.GetAllShopItemsAsync when
 * LoadShopItemCommand runs. Each run empties the list first and then adds the fetched items in the
 * order they are returned, so repeated loads replace the contents rather than append.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CynoTro
{
    public class ShopItemViewModel : BaseViewModel
    {
        public ObservableCollection<ShopItem> ShopItems { get; set; }
        public Command LoadShopItemCommand { get; set; }
        public ShopItemViewModel()
        {
            Title = "Shop";
            ShopItems = new ObservableCollection<ShopItem>();
            LoadShopItemCommand = new Command(async () => await ExecuteLoadShopItemCommand());

        }
        /// <summary>
        /// Returns at once while IsBusy is true, so overlapping taps do not interleave Clear and
        /// Add on the same collection.
        /// </summary>
        async Task ExecuteLoadShopItemCommand()
        {
            //if Busy skip function
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                //clear loaded ShopItems
                ShopItems.Clear();

                //Add All ShopItems to list
                var shopItems = await DataStore.GetAllShopItemsAsync(true);
                foreach (var shopitem in shopItems)
                {
                    ShopItems.Add(shopitem);
                }

            }
            catch (Exception ex)
            {


            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
