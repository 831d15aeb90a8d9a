/*
 * Shows each group of the standings as one row: the group's name, four team names with flag
 * images, and eight figures per team. Each flag is found by trimming the team's image name to
 * three characters and then looking up the Resource.Drawable field of that name by reflection.
 * Empty figures show as "0", and a figure is bold only when it is neither empty nor "0". The
 * adapter listens to the view model's Groups collection and refreshes in full on the UI thread on
 * each change. setGroups refills that collection, and the Filter property hands the view model and
 * this adapter to GroupFilter.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Text;
using Android.Graphics;
using CynoTro.Droid.Fragments;
using CynoTro.Models;

namespace CynoTro.Droid
{
    class GroupItemsAdapter : BaseRecycleViewAdapter,Android.Widget.IFilterable
    {
        GroupViewModel viewModel;
        /// <summary>
        /// Starts as the same view model as viewModel; the Filter property passes this one to
        /// GroupFilter.
        /// </summary>
        GroupViewModel currentViewModel;
        Activity activity;
        bool nostadium;
        /// <summary>
        /// Holds the group bound last; each OnBindViewHolder call overwrites it.
        /// </summary>
        Group item;
        public GroupItemsAdapter(Activity activity, GroupViewModel viewModel, bool nostadium)
        {
            this.viewModel = viewModel;
            currentViewModel = viewModel;
            this.activity = activity;
            this.nostadium = nostadium;
            viewModel.Groups.CollectionChanged += OnGroupsChanged;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = null;
            int id = Resource.Layout.Group;
            itemView = LayoutInflater.From(parent.Context).Inflate(id, parent, false);
            // GroupViewHolder also receives the activity, the view model and the nostadium flag
            // given to this adapter.
            var vh = new GroupViewHolder(itemView, activity, viewModel, nostadium);
            // vh.AdapterPosition is read when the tap happens, so a recycled holder reports the
            // row it currently shows.
            itemView.Click += (sender, e) => OnClick(new RecyclerClickEventArgs { View = itemView, Position = vh.AdapterPosition });
            return vh;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            item = viewModel.Groups[position];
            var vh1 = holder as GroupViewHolder;
            vh1.groupName.Text = "GROUP " + item.GroupName;
            vh1.team1Name.Text = item.Team1Name;
            vh1.team2Name.Text = item.Team2Name;
            vh1.team3Name.Text = item.Team3Name;
            vh1.team4Name.Text = item.Team4Name;
            // Trims an image name to the three characters before its first dot: "img_bra.png"
            // splits to "img_bra", whose last three characters are "bra". The name is written back
            // into the group, so later binds find no dot and skip the trim. The part before the
            // first dot must be at least three characters long or Substring throws, and a null
            // name throws at Contains.
            if (item.Team1ImgName.Contains("."))
            {
                item.Team1ImgName = item.Team1ImgName.Split('.')[0];
                item.Team1ImgName = item.Team1ImgName.Substring(item.Team1ImgName.Length - 3, 3);
            }
            if (item.Team2ImgName.Contains("."))
            {
                item.Team2ImgName = item.Team2ImgName.Split('.')[0];
                item.Team2ImgName = item.Team2ImgName.Substring(item.Team2ImgName.Length - 3, 3);
            }
            if (item.Team3ImgName.Contains("."))
            {
                item.Team3ImgName = item.Team3ImgName.Split('.')[0];
                item.Team3ImgName = item.Team3ImgName.Substring(item.Team3ImgName.Length - 3, 3);
            }
            if (item.Team4ImgName.Contains("."))
            {
                item.Team4ImgName = item.Team4ImgName.Split('.')[0];
                item.Team4ImgName = item.Team4ImgName.Substring(item.Team4ImgName.Length - 3, 3);
            }
            // Each trimmed name must match a field of Resource.Drawable, whose value is the
            // drawable's resource id; GetField returns null for an unknown name, and GetValue then
            // throws.
            vh1.team1Flag.SetImageResource((int)typeof(Resource.Drawable).GetField(item.Team1ImgName).GetValue(null));
            vh1.team2Flag.SetImageResource((int)typeof(Resource.Drawable).GetField(item.Team2ImgName).GetValue(null));
            vh1.team3Flag.SetImageResource((int)typeof(Resource.Drawable).GetField(item.Team3ImgName).GetValue(null));
            vh1.team4Flag.SetImageResource((int)typeof(Resource.Drawable).GetField(item.Team4ImgName).GetValue(null));
            // A null or empty figure is shown as "0", so every cell has text and settextformat
            // treats it as a zero.
            vh1.team1Mp.Text = item.Team1MP == null || item.Team1MP == "" ? "0" : item.Team1MP;
            vh1.team1W.Text = item.Team1W == null || item.Team1W == "" ? "0" : item.Team1W;
            vh1.team1D.Text = item.Team1D == null || item.Team1D == "" ? "0" : item.Team1D;
            vh1.team1L.Text = item.Team1L == null || item.Team1L == "" ? "0" : item.Team1L;
            vh1.team1GF.Text = item.Team1GF == null || item.Team1GF == "" ? "0" : item.Team1GF;
            vh1.team1GA.Text = item.Team1GA == null || item.Team1GA == "" ? "0" : item.Team1GA;
            vh1.team1GD.Text = item.Team1GD == null || item.Team1GD == "" ? "0" : item.Team1GD;
            vh1.team1Pts.Text = item.Team1Pts == null || item.Team1Pts == "" ? "0" : item.Team1Pts;
            vh1.team2Mp.Text = item.Team2MP == null || item.Team2MP == "" ? "0" : item.Team2MP;
            vh1.team2W.Text = item.Team2W == null || item.Team2W == "" ? "0" : item.Team2W;
            vh1.team2D.Text = item.Team2D == null || item.Team2D == "" ? "0" : item.Team2D;
            vh1.team2L.Text = item.Team2L == null || item.Team2L == "" ? "0" : item.Team2L;
            vh1.team2GF.Text = item.Team2GF == null || item.Team2GF == "" ? "0" : item.Team2GF;
            vh1.team2GA.Text = item.Team2GA == null || item.Team2GA == "" ? "0" : item.Team2GA;
            vh1.team2GD.Text = item.Team2GD == null || item.Team2GD == "" ? "0" : item.Team2GD;
            vh1.team2Pts.Text = item.Team2Pts == null || item.Team2Pts == "" ? "0" : item.Team2Pts;
            vh1.team3Mp.Text = item.Team3MP == null || item.Team3MP == "" ? "0" : item.Team3MP;
            vh1.team3W.Text = item.Team3W == null || item.Team3W == "" ? "0" : item.Team3W;
            vh1.team3D.Text = item.Team3D == null || item.Team3D == "" ? "0" : item.Team3D;
            vh1.team3L.Text = item.Team3L == null || item.Team3L == "" ? "0" : item.Team3L;
            vh1.team3GF.Text = item.Team3GF == null || item.Team3GF == "" ? "0" : item.Team3GF;
            vh1.team3GA.Text = item.Team3GA == null || item.Team3GA == "" ? "0" : item.Team3GA;
            vh1.team3GD.Text = item.Team3GD == null || item.Team3GD == "" ? "0" : item.Team3GD;
            vh1.team3Pts.Text = item.Team3Pts == null || item.Team3Pts == "" ? "0" : item.Team3Pts;
            vh1.team4Mp.Text = item.Team4MP == null || item.Team4MP == "" ? "0" : item.Team4MP;
            vh1.team4W.Text = item.Team4W == null || item.Team4W == "" ? "0" : item.Team4W;
            vh1.team4D.Text = item.Team4D == null || item.Team4D == "" ? "0" : item.Team4D;
            vh1.team4L.Text = item.Team4L == null || item.Team4L == "" ? "0" : item.Team4L;
            vh1.team4GF.Text = item.Team4GF == null || item.Team4GF == "" ? "0" : item.Team4GF;
            vh1.team4GA.Text = item.Team4GA == null || item.Team4GA == "" ? "0" : item.Team4GA;
            vh1.team4GD.Text = item.Team4GD == null || item.Team4GD == "" ? "0" : item.Team4GD;
            vh1.team4Pts.Text = item.Team4Pts == null || item.Team4Pts == "" ? "0" : item.Team4Pts;

            // The style is set on every bind, both ways, because holders are recycled: a view made
            // bold for an earlier group would otherwise stay bold.
            settextformat(vh1.team1Mp);
            settextformat(vh1.team1W);
            settextformat(vh1.team1D);
            settextformat(vh1.team1L);
            settextformat(vh1.team1GF);
            settextformat(vh1.team1GA);
            settextformat(vh1.team1GD);
            settextformat(vh1.team1Pts);
            settextformat(vh1.team2Mp);
            settextformat(vh1.team2W);
            settextformat(vh1.team2D);
            settextformat(vh1.team2L);
            settextformat(vh1.team2GF);
            settextformat(vh1.team2GA);
            settextformat(vh1.team2GD);
            settextformat(vh1.team2Pts);
            settextformat(vh1.team3Mp);
            settextformat(vh1.team3W);
            settextformat(vh1.team3D);
            settextformat(vh1.team3L);
            settextformat(vh1.team3GF);
            settextformat(vh1.team3GA);
            settextformat(vh1.team3GD);
            settextformat(vh1.team3Pts);
            settextformat(vh1.team4Mp);
            settextformat(vh1.team4W);
            settextformat(vh1.team4D);
            settextformat(vh1.team4L);
            settextformat(vh1.team4GF);
            settextformat(vh1.team4GA);
            settextformat(vh1.team4GD);
            settextformat(vh1.team4Pts);
        }
        private void settextformat(TextView textView)
        {
            // Only exactly "0" or empty text stays plain; values such as "-2", "3" or "00" turn
            // bold.
            if(textView.Text!=""&& textView.Text !="0")
            {
                textView.SetTypeface(null, TypefaceStyle.Bold);
            }
            else
            {
                textView.SetTypeface(null, TypefaceStyle.Normal);
            }
        }
        /// <summary>
        /// Clears Groups and then adds each filtered group; every Clear and Add raises
        /// CollectionChanged, so OnGroupsChanged posts one full refresh per change.
        /// </summary>
        public void setGroups(JavaList<Group> filtered)
        {
            viewModel.Groups.Clear();
            foreach (Group p in filtered)
            {
                viewModel.Groups.Add(p);
            }
        }
        public override int ItemCount => viewModel.Groups.Count;
        /// <summary>
        /// Each access calls GroupFilter.newInstance again with currentViewModel and this adapter.
        /// </summary>
        public Filter Filter => GroupFilter.newInstance(currentViewModel, this);
        void OnGroupsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
        {
            // Changes may arrive off the UI thread, and NotifyDataSetChanged must run on it, so
            // the call is posted there.
            activity.RunOnUiThread(NotifyDataSetChanged);
        }
    }
}
