using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;

namespace CynoTro.Droid
{
    /// <summary>
    /// The team named in the "team" extra (a flag or name tapped on a fixture card or a group's table) with
    /// its players.
    /// </summary>
    [Activity(Label = "@string/team_details")]
    public class TeamDetailsActivity : BaseActivity
    {
        PlayerViewModel viewModel;

        protected override int LayoutResource => Resource.Layout.team_details;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var team = Intent.GetStringExtra("team") ?? "";
            Title = team;
            FindViewById<TextView>(Resource.Id.teamdetails_name).Text = team;
            viewModel = new PlayerViewModel(team, "");
            var players = FindViewById<RecyclerView>(Resource.Id.teamdetails_players);
            players.SetLayoutManager(new LinearLayoutManager(this));
            players.SetAdapter(new PlayersAdapter(this, viewModel));
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (viewModel.Players.Count == 0)
            {
                viewModel.LoadPlayerCommand.Execute(null);
            }
        }
    }
}
