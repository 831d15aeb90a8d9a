/*
 * Feeds the star player list from a PlayerViewModel, binding each player's name, team and photo
 * into StarPlayerViewHolder rows built from the PlayersList layout.
 */
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CynoTro;
using Android.Runtime;
using Bumptech.Glide;

namespace CynoTro.Droid
{
    class StarPlayersAdapter : BaseRecycleViewAdapter
    {
        PlayerViewModel viewModel;
        private Activity activity;

        public StarPlayersAdapter(Activity activity, PlayerViewModel viewModel)
        {
            this.viewModel = viewModel;
            this.activity = activity;

            // Every change to Players redraws the whole list, which is posted to the UI thread
            // because views may only be updated there.
            this.viewModel.Players.CollectionChanged +=
                (sender, args) => { this.activity.RunOnUiThread(() => { NotifyDataSetChanged(); }); };
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            int id = Resource.Layout.PlayersList;
            itemView = LayoutInflater.From(parent.Context).Inflate(id, parent, false);

            // OnClick and OnLongClick come from the base adapter; the holder wires only the click.
            var vh = new StarPlayerViewHolder(itemView, OnClick, OnLongClick);

            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vm = viewModel.Players[position];
            var vh = holder as StarPlayerViewHolder;

            vh.PlayerNameTxt.Text = vm.PlayerName;
            vh.PlayerTeamTxt.Text = vm.PlayerTeam;

            // Glide loads the photo asynchronously, tied to the activity's lifecycle.
            Glide.With(this.activity).Load(vm.ImageUrl).Into(vh.PlayerImage);
        }

        public override int ItemCount
        {
            get
            {
                return viewModel.Players.Count;
            }
        }
    }
}
