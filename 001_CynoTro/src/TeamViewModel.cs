/*
 * Loads all teams into the bindable Teams collection when LoadPTeamCommand runs, via
 * ExecuteLoadTeamCommand and DataStore.GetAllTeamsAsync.
 */
using CynoTro.Models;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CynoTro
{
    public class TeamViewModel : BaseViewModel
    {
        public ObservableCollection<Team> Teams { get; set; }
        public Command LoadPTeamCommand { get; set; }
        public TeamViewModel()
        {
            Title = "Teams";
            Teams = new ObservableCollection<Team>();
            // The async lambda lets the command start the load without waiting for it; the IsBusy
            // check in ExecuteLoadTeamCommand is what stops a second start.
            LoadPTeamCommand = new Command(async () => await ExecuteLoadTeamCommand());

        }

        /// <summary>
        /// The load Team command excuting code
        /// </summary>
        async Task ExecuteLoadTeamCommand()
        {
            //if Busy skip function
            if (IsBusy)
                return;
            IsBusy = true;

            // Teams is cleared before the await, so a bound list shows empty while the fetch runs.
            try
            {
                //clear loaded Team
                Teams.Clear();

                //Add All Team to list
                var teams = await DataStore.GetAllTeamsAsync(true);
                foreach (var team in teams)
                {
                    Teams.Add(team);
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
