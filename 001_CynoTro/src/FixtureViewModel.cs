/*
 * Loads fixtures into the bindable Fixtures collection and narrows them by at most one text
 * filter, fixed when the view model is built. The four-argument constructor captures the filters
 * and the local flag inside LoadFixtureCommand. Each run clears Fixtures, fetches from
 * LocalDataStore or DataStore depending on local, and adds the fixtures that pass. The
 * parameterless constructor creates only the empty collection, with no title or command.
 */
using CynoTro.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace CynoTro
{
    public class FixtureViewModel : BaseViewModel
    {
        public ObservableCollection<Fixture> Fixtures { get; set; }
        public Command LoadFixtureCommand { get; set; }

        private List<Fixture> fixtureslst = new List<Fixture>();
        private IEnumerable<Fixture> fixtures = new List<Fixture>();

        public FixtureViewModel() {
            Fixtures = new ObservableCollection<Fixture>();
        }
        /// <summary>
        /// Null filters become empty strings here, so the Trim calls during the load never run on
        /// null.
        /// </summary>
        public FixtureViewModel(string stad, string tm, string grp, bool local)
        {

            if (stad == null) { stad = ""; };
            if (tm == null) { tm = ""; };
            if (grp == null) { grp = ""; };

            Title = "Fixture";
            Fixtures = new ObservableCollection<Fixture>();
            LoadFixtureCommand = new Command(async () => await ExecuteLoadFixtureCommand(stad, tm, grp, local));

        }

        /// <summary>
        /// The load Fixture command excuting code
        /// </summary>
        async Task ExecuteLoadFixtureCommand(string std="", string tm="", string grp="", bool local = false)
        {
            //if Busy skip function
            if (IsBusy)
                return;
            IsBusy = true;

            try
            {
                //clear loaded Fixture
                Fixtures.Clear();

                //Add All Fixture to list
                if (local)
                {
                    // With local true the fixtures come from LocalDataStore, and the result stays
                    // in the fixtures field until the next load.
                    fixtures = await LocalDataStore.GetAllFixtureAsync(false);
                }
                else
                {
                    fixtures = await DataStore.GetAllFixturesAsync(true);
                }
                
                foreach (var fix in fixtures)
                {


                    // Filters are tried in the order std, tm, grp, and only the first non-blank
                    // one decides. Trim only tests for blank; the match itself uses the string as
                    // given. The stadium match is case-sensitive, while the team and group checks
                    // compare upper-cased text, so tm "fra" matches Team2Name "France" because
                    // "FRANCE" contains "FRA".
                    if (std.Trim().Length > 0 )
                    {
                        if (fix.Stadium.Contains(std))
                        {
                            Fixtures.Add(fix);
                        } 

                    }
                    else if(tm.Trim().Length > 0)
                    {
                        if (fix.Team1Name.ToUpper().Contains(tm.ToUpper()) || fix.Team2Name.ToUpper().Contains(tm.ToUpper()))
                        {
                            Fixtures.Add(fix);
                        }
                    }
                    else if(grp.Trim().Length > 0)
                    {
                        if (fix.TeamGroupName.ToUpper().Contains(grp.ToUpper()))
                        {
                            Fixtures.Add(fix);
                        }
                    }

                    else {
                        // With all three filters blank, every fetched fixture is added.
                        Fixtures.Add(fix);

                        
                    }
       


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
