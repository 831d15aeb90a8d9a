/*
 * Loads the players matching a team and an isStar value, both fixed at construction, into the
 * bindable Players collection. The command passes both to ExecuteLoadPlayerCommand, which clears
 * Players, queries DataStore.GetAllPlayersAsync with them and adds each result in order.
 */
using CynoTro.Models;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CynoTro
{
    public class PlayerViewModel : BaseViewModel
    {
        public ObservableCollection<Player> Players { get; set; }
        public Command LoadPlayerCommand { get; set; }
        /// <summary>
        /// Only team is turned from null into an empty string; isStar reaches the store as given.
        /// </summary>
        public PlayerViewModel(string team, string isStar)
        {

            if (team == null) { team = ""; };

            Title = "Player";
            Players = new ObservableCollection<Player>();
            LoadPlayerCommand = new Command(async () => await ExecuteLoadPlayerCommand(team, isStar));

        }

        /// <summary>
        /// The load Player command excuting code
        /// </summary>
        async Task ExecuteLoadPlayerCommand(string team, string isStar)
        {
            //if Busy skip function
            if (IsBusy)
                return;
            // The finally below clears IsBusy even when the fetch throws, so a later run can
            // proceed.
            IsBusy = true;

            try
            {
                //clear loaded Player
                Players.Clear();

                //Add All Player to list
                var players = await DataStore.GetAllPlayersAsync(true, team, isStar);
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
