/*
 * A prediction screen. A fragment lists fixtures from a FixtureViewModel, and FixtureItemsAdapter2
 * draws each row with two team cards that toggle a "WIN" pick. Each pick or unpick writes or
 * clears a MatchPredict in the static lstMPGroup16 list; the adapter keeps at most one entry there
 * per match id. Selection state lives in per-position flag lists that grow by one on every
 * CollectionChanged event of the fixtures, and binding redraws the cards from those flags. Tapping
 * a row opens BrowseItemDetailActivity with the fixture serialized as JSON.
 */
using Android.OS;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using System;
using System.Collections.Generic;
using CynoTro.Shared.Views;
using Newtonsoft.Json;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Animation;
using Android.Util;

namespace CynoTro.Droid
{
    public class PredictFragmentG16 : Android.Support.V4.App.Fragment,IFragmentVisible
    {
        private FixtureItemsAdapter2 adapter;
        private RecyclerView recyclerView;
        private SwipeRefreshLayout refresher;
        private LinearLayoutManager ll1;
        private ProgressBar progress;

        public static List<GroupPosPredict> lstGroupPos;
        /// <summary>
        /// Static, so the picks outlive the adapter. OnCreateView replaces this list with an empty
        /// one each time the view is built, which drops earlier picks.
        /// </summary>
        public static List<MatchPredict> lstMPGroup16;
        private MockDataStore dataStore;

        public static PredictFragmentG16 NewInstance() => new PredictFragmentG16 { Arguments = new Bundle() };
        /// <summary>
        /// Static and replaced in every OnCreateView; the adapter and OnStart use whichever
        /// instance is current then.
        /// </summary>
        public static FixtureViewModel ViewModel { get; set; }
        
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            dataStore = new MockDataStore();
            
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            lstMPGroup16 = new List<MatchPredict>();
            ViewModel = new FixtureViewModel("", "", "", true);
            var view = inflater.Inflate(Resource.Layout.fragment_fixture, container, false);
            recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
            ll1 = new LinearLayoutManager(Activity);
            recyclerView.SetLayoutManager(ll1);
            recyclerView.HasFixedSize = true;
            
           
            recyclerView.SetAdapter(adapter = new FixtureItemsAdapter2(Activity, ViewModel));
            adapter.NotifyDataSetChanged();
           
            return view;
        }
        
        
        public override void OnStart()
        {
            base.OnStart();
            // ItemClick is hooked in OnStart and unhooked in OnStop, so row taps open details only
            // while the fragment is started.
            adapter.ItemClick += Adapter_ItemClick;
            // Loads only while the view model is empty, as it is right after OnCreateView creates
            // a new one.
            if (ViewModel.Fixtures.Count == 0)
            {
                ViewModel.LoadFixtureCommand.Execute(null);
            }


        }

        public override void OnStop()
        {
            base.OnStop();
            adapter.ItemClick -= Adapter_ItemClick;
        }
        private void Adapter_ItemClick(object sender, RecyclerClickEventArgs e)
        {
            // e.Position is the adapter position read at tap time, and it indexes
            // ViewModel.Fixtures directly.
            var fixtureData = ViewModel.Fixtures[e.Position];
            var intent = new Intent(Activity, typeof(BrowseItemDetailActivity));
            intent.PutExtra("data", JsonConvert.SerializeObject(fixtureData));
            Activity.StartActivity(intent);

        }
        private void Refresher_Refresh(object sender, EventArgs e)
        {
            ViewModel.LoadFixtureCommand.Execute(null);
            refresher.Refreshing = false;
        }


        public void BecameVisible()
        {
        }


        /// <summary>
        /// Converts the screen width to density-independent pixels and divides by 232, truncating.
        /// Example: 1080 px at density 3.0 gives 360 dp, and 360 / 232 = 1.55, so 1 column. Any
        /// width under 232 dp gives 0.
        /// </summary>
        public static int calculateNoOfColumns(Context context)
        {
            DisplayMetrics displayMetrics = context.Resources.DisplayMetrics;

            float tw = displayMetrics.WidthPixels / displayMetrics.Density;
            int noOfColumns = (int)(tw / 232);
            return noOfColumns;

        }
    }


    class FixtureItemsAdapter2 : BaseRecycleViewAdapter
    {
        private FixtureViewModel viewModel;
        private List<bool> lstselected1;
        private List<bool> lstselected2;
        private List<bool> lstselected3;
        /// <summary>
        /// A linear scan with no early exit, so the last fixture with a matching Id wins. With no
        /// match, the new empty Fixture is returned.
        /// </summary>
        private Fixture getMatch(int matchid)
        {
            Fixture m = new Fixture();
            foreach (Fixture f in viewModel.Fixtures)
            {
                if (f.Id == matchid)
                {
                    m = f;
                }
            }
            return m;
        }
        private Android.App.Activity activity;
        public FixtureItemsAdapter2(Android.App.Activity activity,FixtureViewModel viewModel)
        {



            this.viewModel = viewModel;
            this.activity = activity;
            lstselected1 = new List<bool>();
            lstselected2 = new List<bool>();
            // Every collection change, whether add, remove or clear, appends one false to each
            // flag list. Once n fixtures are added, the lists therefore cover positions 0 to n-1.
            // RunOnUiThread makes the notify run on the UI thread whichever thread raised the
            // event.
            viewModel.Fixtures.CollectionChanged += (sender, args) =>
            {
                activity.RunOnUiThread(() => base.NotifyDataSetChanged());
                lstselected1.Add(false);
                lstselected2.Add(false);
            };
        }
       
        /// <summary>
        /// Drops any prediction with the same MatchId; Remove of a null Find result removes
        /// nothing. It then re-adds matchPredict only if it is a draw or names a winner. An empty
        /// winner with Draw false therefore just clears the pick.
        /// </summary>
        private void resetMatchPredict(List<MatchPredict> lstMP, MatchPredict matchPredict)
        {
            lstMP.Remove(lstMP.Find(x => x.MatchId == matchPredict.MatchId));
            if (matchPredict.Draw == true || matchPredict.WinTeamName!= "")
            {
                lstMP.Add(matchPredict);
            }
        }
        private void setMatchPredict(MatchPredict matchPredict)
        {
            resetMatchPredict(PredictFragmentG16.lstMPGroup16, matchPredict);
        }

        public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {



            View itemView = null;
            int layoutId = Resource.Layout.listitem_match_predict;
            itemView = LayoutInflater.From(parent.Context).Inflate(layoutId, parent, false);
            // One holder and two card listeners are made per view. The listeners take the row
            // position from win1card.Tag, which OnBindViewHolder sets, so they follow the holder
            // as it is rebound to other rows.
            var vh = new FixtureViewHolder1(itemView, activity, viewModel);




            // Team 1 toggle. If it is selected, the card goes back to white "+" and the match's
            // prediction is cleared. Otherwise it turns red "WIN", records team 1's name as
            // winner, and deselects team 2, so at most one team is chosen per row.
            EventHandler clickListener1 = (s, e) =>
            {
                if (lstselected1[(int)vh.win1card.Tag] == true)
                {
                    vh.win1card.SetCardBackgroundColor(Color.White);
                    // The prediction changes only when the label shows the opposite state. A card
                    // whose text disagrees with its flag is only recolored.
                    if (vh.team1wintxt.Text.Contains("WIN"))
                    {
                        vh.team1wintxt.Text = "+";
                        setMatchPredict(new MatchPredict(vh.fixtureid, "", false));
                    }
                    vh.team1wintxt.SetTextColor(Color.Black);
                    
                    lstselected1[(int)vh.win1card.Tag] = false;


                }
                else
                {
                   
                    vh.win1card.SetCardBackgroundColor(Color.Red);
                    if (vh.team1wintxt.Text.Contains("+"))
                    {
                        vh.team1wintxt.Text = "WIN";
                       
                        setMatchPredict(new MatchPredict(vh.fixtureid, vh.team1.Text, false)); 
                    }
                    vh.team1wintxt.SetTextColor(Color.White);
                    lstselected1[(int)vh.win1card.Tag] = true;
                    // No separate clear is needed for team 2, because setMatchPredict above
                    // already replaced the entry for this match id.
                    if (lstselected2[(int)vh.win1card.Tag] == true)
                    {
                        vh.win2card.SetCardBackgroundColor(Color.White);

                        if (vh.team2wintxt.Text.Contains("WIN"))
                        {
                            vh.team2wintxt.Text = "+";
                           

                        }
                        
                        vh.team2wintxt.SetTextColor(Color.Black);
                        lstselected2[(int)vh.win1card.Tag] = false;

                    }

                }
            };
            // Mirror of clickListener1 for team 2. It still indexes both flag lists by
            // win1card.Tag, the only tag set per row.
            EventHandler clickListener2 = (s, e) =>
            {


                if (lstselected2[(int)vh.win1card.Tag] == true)
                {
                    vh.win2card.SetCardBackgroundColor(Color.White);

                    if (vh.team2wintxt.Text.Contains("WIN"))
                    {
                        vh.team2wintxt.Text = "+";

                        setMatchPredict(new MatchPredict(vh.fixtureid, "", false));
                    }
                    vh.team2wintxt.SetTextColor(Color.Black);
                    lstselected2[(int)vh.win1card.Tag] = false;

                }
                else
                {
                    vh.win2card.SetCardBackgroundColor(Color.Red);
                    if (vh.team2wintxt.Text.Contains("+"))
                    {
                        vh.team2wintxt.Text = "WIN";
                        setMatchPredict(new MatchPredict(vh.fixtureid, vh.team2.Text, false));


                    }
                    vh.team2wintxt.SetTextColor(Color.White);
                    lstselected2[(int)vh.win1card.Tag] = true;
                    if (lstselected1[(int)vh.win1card.Tag] == true)
                    {
                        vh.win1card.SetCardBackgroundColor(Color.White);

                        if (vh.team1wintxt.Text.Contains("WIN"))
                        {
                            vh.team1wintxt.Text = "+";
                           


                        }
                        vh.team1wintxt.SetTextColor(Color.Black);

                        lstselected1[(int)vh.win1card.Tag] = false;


                    }

                }






            };
            vh.win1card.Click += clickListener1;
            vh.win2card.Click += clickListener2;
            // AdapterPosition is read when the tap happens, not when the holder is created.
            itemView.Click += (sender, e) => OnClick(new RecyclerClickEventArgs { View = itemView, Position = vh.AdapterPosition });
            return vh;


        }

        public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            var fixture = viewModel.Fixtures[position];

            
            var vh = holder as FixtureViewHolder1;
            vh.dateTxt.Text = fixture.FixtureDate + " " + fixture.FixtureTime+" "+fixture.FixtureDay;
            vh.team1.Text = fixture.Team1Name;
            vh.team2.Text = fixture.Team2Name;
            
            // The draw card is hidden, so each row offers only the two team picks.
            vh.drawcard.Visibility = Android.Views.ViewStates.Gone;
            // The image name is looked up by reflection as a field of Resource.Drawable to get the
            // drawable id. A name with no such field makes GetField return null and GetValue
            // throw.
            vh.team1Img.SetImageResource((int)typeof(Resource.Drawable).GetField(fixture.Team1ImageUrl).GetValue(null));
            vh.team2Img.SetImageResource((int)typeof(Resource.Drawable).GetField(fixture.Team2ImageUrl).GetValue(null));


            // Records the row position for the click listeners created in OnCreateViewHolder.
            vh.win1card.Tag = position;


            vh.fixtureid = fixture.Id;


            // Colors and labels are redrawn from the flags on every bind, because a recycled
            // holder may still show another row's state.
            if (lstselected1[position] == true)
            {
                vh.win1card.SetCardBackgroundColor(Color.Red);
                vh.team1wintxt.Text = "WIN";
                vh.team1wintxt.SetTextColor(Color.White);

            }
            else
            {
                vh.win1card.SetCardBackgroundColor(Color.White);
                vh.team1wintxt.Text = "+";
                vh.team1wintxt.SetTextColor(Color.Black);

            }
            if (lstselected2[position] == true)
            {
                vh.win2card.SetCardBackgroundColor(Color.Red);
                vh.team2wintxt.Text = "WIN";

                vh.team2wintxt.SetTextColor(Color.White);


            }
            else
            {
                vh.win2card.SetCardBackgroundColor(Color.White);
                vh.team2wintxt.Text = "+";

                vh.team2wintxt.SetTextColor(Color.Black);

            }



        }
        public override int ItemCount
        {
            get
            {
                return viewModel.Fixtures.Count;
            }
        }
    }
}
