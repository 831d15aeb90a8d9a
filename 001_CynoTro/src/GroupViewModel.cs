/*
 * Loads Group records into the bindable Groups collection for one tm value fixed at construction.
 * LoadGroupCommand carries tm into ExecuteLoadGroupCommand, which clears Groups and refills it
 * from DataStore.GetAllGroupsAsync, passing tm through unchanged.
 */
using CynoTro.Models;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CynoTro
{
    public class GroupViewModel : BaseViewModel
    {
        public ObservableCollection<Group> Groups { get; set; }
        public Command LoadGroupCommand { get; set; }
        /// <summary>
        /// A null tm becomes an empty string before the command captures it, so the store never
        /// receives null from here.
        /// </summary>
        public GroupViewModel(string tm)
        {

            if (tm == null) { tm = ""; };

            Title = "Groups";
            Groups = new ObservableCollection<Group>();
            LoadGroupCommand = new Command(async () => await ExecuteLoadGroupCommand(tm));

        }

        /// <summary>
        /// The load Group command excuting code
        /// </summary>
        async Task ExecuteLoadGroupCommand(string tm = "")
        {
            //if Busy skip function
            if (IsBusy)
                return;
            // IsBusy stays true until the finally, so a repeat run during the fetch returns at
            // once.
            IsBusy = true;

            try
            {
                //clear loaded Group
                Groups.Clear();

                //Add All Group to list
                var groups = await DataStore.GetAllGroupsAsync(true, tm);
                foreach (var group in groups)
                {
                    Groups.Add(group);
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
