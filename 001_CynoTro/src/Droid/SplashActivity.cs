/*
 * Launcher splash screen. It waits about one second on a background task, then triggers a load on
 * each shared venue or fixture view model that exists but holds no items. It then opens
 * MainActivity and finishes itself, so Back does not return to it.
 */
using System;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Support.V7.App;
using CynoTro;
using CynoTro.BusinessLogic;
using Newtonsoft.Json;

namespace CynoTro.Droid
{
    [Activity(Label = "@string/dashboard_title", MainLauncher = true, Theme = "@style/SplashTheme", LaunchMode = LaunchMode.SingleTask, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashActivity : AppCompatActivity
    {

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Task startup = new Task(() =>
            {
                SimulateStartup();
            });
            startup.Start();
        }

        async void SimulateStartup()
        {
            await Task.Delay(1000); // Simulate a bit of startup work.

            // A null view model is skipped, and one that already has items is not reloaded.
            if(App.venudata !=null && App.venudata.Stadiums.Count == 0)
            {
                App.venudata.LoadStadiumCommand.Execute(null);
            }

            if (App.fixdata != null && App.fixdata.Fixtures.Count == 0)
            {
                App.fixdata.LoadFixtureCommand.Execute(null);
            }

            if (App.fixdata1 != null && App.fixdata1.Fixtures.Count == 0)
			{
				App.fixdata1.LoadFixtureCommand.Execute(null);
			}

            if (App.fixdata2 != null && App.fixdata2.Fixtures.Count == 0)
			{
				App.fixdata2.LoadFixtureCommand.Execute(null);
			}

            if (App.fixdata3 != null && App.fixdata3.Fixtures.Count == 0)
			{
				App.fixdata3.LoadFixtureCommand.Execute(null);
			}

			// ClearTop with SingleTop brings an existing MainActivity to the front instead of
			// stacking a second one.
			Intent mainAcitivity = new Intent(this, typeof(MainActivity));
			mainAcitivity.AddFlags(ActivityFlags.ClearTop);
            mainAcitivity.AddFlags(ActivityFlags.SingleTop);
            StartActivity(mainAcitivity);
			Finish();
        }
    }

}
