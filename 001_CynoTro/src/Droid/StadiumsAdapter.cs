/*
 * Binds stadium rows from a StadiumViewModel and serves as the filter source for the search box.
 * The filter writes its result back through setStadiums into the same Stadiums collection, and
 * that collection's CollectionChanged handler redraws the list. Release removes that handler.
 */
using Android.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CynoTro;
using Android.Runtime;
using Bumptech.Glide;
using CynoTro.Droid.Helpers;

namespace CynoTro.Droid
{
    class StadiumsAdapter : BaseRecycleViewAdapter, IFilterable
    {
        StadiumViewModel viewModel;
        /// <summary>
        /// Set to the same object as viewModel; the filter receives this reference.
        /// </summary>
        StadiumViewModel currentViewModel;
        private Activity activity;
        /// <summary>
        /// Holds the exact delegate added in the constructor, because a lambda can only be
        /// unsubscribed with the same instance.
        /// </summary>
        System.Collections.Specialized.NotifyCollectionChangedEventHandler changed;

        public StadiumsAdapter(Activity activity, StadiumViewModel viewModel)
        {
            this.viewModel = viewModel;
            currentViewModel = viewModel;
            this.activity = activity;

            this.viewModel.Stadiums.CollectionChanged += changed =
                (sender, args) => { this.activity.RunOnUiThread(() => { NotifyDataSetChanged(); }); };
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;

            int id = Resource.Layout.Stadiums;
            itemView = LayoutInflater.From(parent.Context).Inflate(id, parent, false);

            var vh = new StadiumViewHolder(itemView, OnClick, OnLongClick);

            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vm = viewModel.Stadiums[position];
            var vh = holder as StadiumViewHolder;

            vh.TitleTxt.Text = vm.StadiumName;
            vh.LocationTxt.Text = vm.Location;

            Glide.With(this.activity).Load(vm.Imageurl).Into(vh.StadiumImage);
        }

        public override int ItemCount
        {
            get
            {
                return viewModel.Stadiums.Count;
            }
        }

        public void setStadiums(JavaList<Stadium> filtered)
        {
            // Replaces the contents in place rather than the collection itself, so the subscribed
            // handler keeps firing; an empty filtered list leaves no rows.
            viewModel.Stadiums.Clear();
            foreach (var item in filtered)
            {
                viewModel.Stadiums.Add(item);
            }
        }

        public Filter Filter
        {
            // A new VenueFilter is built on every access.
            get { return VenueFilter.newInstance(currentViewModel, this); }
        }

        public void Release() => viewModel.Stadiums.CollectionChanged -= changed;

    }
}
