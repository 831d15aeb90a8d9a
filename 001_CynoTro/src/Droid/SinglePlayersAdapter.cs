/*
 * Feeds one team's nested horizontal list from a single PlayerViewModel, showing each player's
 * name, field position and photo. TeamPlayerAdapter creates one of these each time it binds a team
 * row.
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
    class SinglePlayersAdapter : BaseRecycleViewAdapter
    {
        PlayerViewModel viewModel;
        private Activity activity;

        public SinglePlayersAdapter(Activity activity, PlayerViewModel viewModel)
        {
            this.viewModel = viewModel;
            this.activity = activity;

            // Any change to the player collection triggers a full redraw, which is posted to the
            // UI thread because views may only be changed there.
            this.viewModel.Players.CollectionChanged +=
                (sender, args) => { this.activity.RunOnUiThread(() => { NotifyDataSetChanged(); }); };
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            int id = Resource.Layout.SinglePlayerList;
            itemView = LayoutInflater.From(parent.Context).Inflate(id, parent, false);

            var vh = new SinglePlayerViewHolder(itemView, OnClick, OnLongClick);

            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vm = viewModel.Players[position];
            var vh = holder as SinglePlayerViewHolder;

            vh.PlayerNameTxt.Text = vm.PlayerName;
            // Shows FieldPosition, where the top player list shows PlayerTeam instead.
            vh.PlayerPosTxt.Text = vm.FieldPosition;

            // Glide loads the photo asynchronously under the activity's lifecycle.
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
