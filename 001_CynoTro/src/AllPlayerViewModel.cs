/*
 * Loads every player into the bindable Players collection when LoadAllPlayerCommand runs.
 * ExecuteLoadAllPlayerCommand empties the collection and refills it from
 * DataStore.GetAllPlayersAsync. It passes empty strings for the two string arguments that
 * PlayerViewModel fills with a team and isStar.
 */
using CynoTro.Models;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CynoTro
{
    public class AllPlayerViewModel : BaseViewModel
    {
        public ObservableCollection<Player> Players { get; set; }
        public Command LoadAllPlayerCommand { get; set; }

        string team = "";

        public AllPlayerViewModel()
        {
            Title = "Player";
            Players = new ObservableCollection<Player>();
            LoadAllPlayerCommand = new Command(async () => await ExecuteLoadAllPlayerCommand());

        }

        /// <summary>
        /// The load Player command excuting code
        /// </summary>
        async Task ExecuteLoadAllPlayerCommand()
        {
            //if Busy skip function
            if (IsBusy)
                return;
            // IsBusy is set before the await and cleared in finally. A repeat trigger during the
            // fetch therefore returns at once, and a fetch that throws does not block later loads.
            IsBusy = true;

            try
            {
                //clear loaded Player
                Players.Clear();

                //Add All Player to list
                var players = await DataStore.GetAllPlayersAsync(true, "", "");
                foreach (var player in players)
                {
                    Players.Add(player);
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
