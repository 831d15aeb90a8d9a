/*
 * Fills the bindable Stadiums collection, under the title Venues, from
 * DataStore.GetAllStadiumsAsync when LoadStadiumCommand runs.
 */
using CynoTro.Models;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CynoTro
{
    public class StadiumViewModel : BaseViewModel
    {
        public ObservableCollection<Stadium> Stadiums { get; set; }
        public Command LoadStadiumCommand { get; set; }
        public StadiumViewModel()
        {
            Title = "Venues";
            Stadiums = new ObservableCollection<Stadium>();
            LoadStadiumCommand = new Command(async () => await ExecuteLoadStadiumCommand());

        }
        /// <summary>
        /// Skips the run if IsBusy is already set; otherwise clears Stadiums and adds each fetched
        /// stadium. The finally resets IsBusy even after an exception, so the command can run
        /// again.
        /// </summary>
        async Task ExecuteLoadStadiumCommand()
        {
            //if Busy skip function
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                //clear loaded Stadiums
                Stadiums.Clear();

                //Add All Stadiums to list
                var stadiums = await DataStore.GetAllStadiumsAsync(true);
                // Items are added one at a time, so a bound list sees each addition as its own
                // change notification.
                foreach (var stadium in stadiums)
                {
                    Stadiums.Add(stadium);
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
