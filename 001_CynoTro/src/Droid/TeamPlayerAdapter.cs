/*
 * Binds one row per team, each holding a nested horizontal list of that team's players. Team row p
 * is paired with the player view model at index p of the list passed in. A fresh layout manager
 * and SinglePlayersAdapter are made for the nested list on every bind.
 */
using System.Collections.Generic;

using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CynoTro;
using Android.Runtime;
using Bumptech.Glide;

namespace CynoTro.Droid
{
    class TeamPlayerAdapter : BaseRecycleViewAdapter
    {
        TeamViewModel viewModel;
        private Activity activity;
        List< PlayerViewModel> playerVm;
        LinearLayoutManager ll2;
        private SinglePlayersAdapter adapter2;



        public TeamPlayerAdapter(Activity activity, TeamViewModel viewModel, List<PlayerViewModel>playervm)
        {
            this.viewModel = viewModel;
            playerVm = playervm;
            this.activity = activity;

            // Changes to the team collection redraw all team rows on the UI thread.
            this.viewModel.Teams.CollectionChanged +=
                (sender, args) => { this.activity.RunOnUiThread(() => { NotifyDataSetChanged(); }); };
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            int id = Resource.Layout.TeamsList;
            itemView = LayoutInflater.From(parent.Context).Inflate(id, parent, false);

            var vh = new TeamViewHolder(itemView, OnClick, OnLongClick);

            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vm = viewModel.Teams[position];
            var vh = holder as TeamViewHolder;

            vh.TeamName.Text = vm.TeamName;

            // A layout manager can belong to only one RecyclerView, so each nested list that is
            // bound needs a new one.
            ll2 = new LinearLayoutManager(activity,LinearLayoutManager.Horizontal,false);

            vh.TeamRV.SetLayoutManager(ll2);
            vh.TeamRV.HasFixedSize = true;
            // playerVm must hold an entry at every team position, or this index throws. ll2 and
            // adapter2 keep only the objects from the last bound row.
            vh.TeamRV.SetAdapter(adapter2 = new SinglePlayersAdapter(activity, playerVm[position]));


        }

        public override int ItemCount
        {
            get
            {
                return viewModel.Teams.Count;
            }
        }
    }
}
