/*
 * Feeds a horizontal RecyclerView with player cards from a PlayerViewModel, showing each player's
 * name, team and photo and passing taps to the base adapter's click handler.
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
    class PlayersAdapter : BaseRecycleViewAdapter
    {
        PlayerViewModel ViewModel;
        private Activity activity;

        public PlayersAdapter(Activity activity, PlayerViewModel ViewModel)
        {
            this.ViewModel = ViewModel;
            this.activity = activity;

            // Any change to the players collection redraws the whole list; RunOnUiThread is used
            // because views may only be changed on the UI thread.
            this.ViewModel.Players.CollectionChanged +=
                (sender, args) => { this.activity.RunOnUiThread(() => { NotifyDataSetChanged(); }); };
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            int id = Resource.Layout.PlayersList;
            itemView = LayoutInflater.From(parent.Context).Inflate(id, parent, false);

            var vh = new PlayerViewHolder(itemView, OnClick, OnLongClick);

            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // RecyclerView only binds positions below ItemCount, and ItemCount reads this same
            // collection.
            var vm = ViewModel.Players[position];
            var vh = holder as PlayerViewHolder;

            vh.PlayerNameTxt.Text = vm.PlayerName;
            vh.PlayerTeamTxt.Text = vm.PlayerTeam;

            // Glide loads the photo asynchronously, tied to the activity's lifecycle.
            Glide.With(this.activity).Load(vm.ImageUrl).Into(vh.PlayerImage);
        }

        public override int ItemCount
        {
            get
            {
                return ViewModel.Players.Count;
            }
        }
    }
}
