/*
 * Loads GroupPoint tallies into the bindable GroupPoints collection from
 * DataStore.GetAllPointsAsync when LoadPointsCommand runs; each run replaces the earlier contents.
 */
using CynoTro.Models;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CynoTro.ViewModels
{
    public class GroupPointsViewModel : BaseViewModel
    {
        public ObservableCollection<GroupPoint> GroupPoints { get; set; }
        public Command LoadPointsCommand { get; set; }
        public GroupPointsViewModel()
        {
            Title = "Group Points";
            GroupPoints = new ObservableCollection<GroupPoint>();
            LoadPointsCommand = new Command(async () => await ExecuteLoadPointsCommand());

        }

        /// <summary>
        /// Guarded by IsBusy: a call while a load is pending returns without touching GroupPoints.
        /// The finally clears the flag whether the fetch succeeds or throws.
        /// </summary>
        async Task ExecuteLoadPointsCommand()
        {
            //if Busy skip function
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                //clear loaded points
                GroupPoints.Clear();

                //Add All Points to list
                var points = await DataStore.GetAllPointsAsync(true);
                // Points are added in the order the store returns them; no sorting happens here.
                foreach (var point in points)
                {
                    GroupPoints.Add(point);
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
