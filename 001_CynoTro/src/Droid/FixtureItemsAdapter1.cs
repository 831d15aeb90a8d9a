/*
 * Drives a RecyclerView of one group's fixtures, where the user predicts each match as a team 1
 * win, a team 2 win or a draw, and keeps the group's predicted standings up to date. A tap on a
 * row's card flips per-row selection flags. It also passes a MatchPredict to setMatchPredict,
 * which updates the group's list in PredictFragment's static lists, recomputes points in
 * setgrouprank, turns points into positions in setRank and writes 1ST, 2ND or OUT into four labels
 * found in the outer view. OnBindViewHolder repaints each recycled row from those flags, and any
 * change to the view model's fixture collection refreshes the whole list on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using Android.Views;
using Android.App;
using Android.Widget;
using Android.Src.Com.Sloop.SuperSlidingDrawer;
using SQLite;
using System.IO;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Content.Res;
using System.Net.Http;
using Newtonsoft.Json;
using Android.Provider;
using Android.Text.Format;

namespace CynoTro.Droid
{
	/// <summary>
	/// Serves a single group, fixed at construction by grp; every ranking step reads and writes the
	/// PredictFragment entries whose Group equals that letter.
	/// </summary>
	class FixtureItemsAdapter1 : BaseRecycleViewAdapter
	{
		FixtureViewModel viewModel;

        /// <summary>
        /// Selection flags per row position: team 1 win here, team 2 win in lstselected2, draw in
        /// lstselected3. Each holds six entries, for positions 0 to 5, and the click handlers keep
        /// at most one of the three true for a position.
        /// </summary>
        List<bool> lstselected1;
        List<bool> lstselected2;
        List<bool> lstselected3;
        Activity activity;
        string grp;
        /// <summary>
        /// Scans all fixtures and returns the last one whose Id equals matchid; when none matches
        /// it returns a new empty Fixture rather than null.
        /// </summary>
        Fixture getMatch(int matchid)
        {
            Fixture fix1 = new Fixture();
            foreach(Fixture fix in viewModel.Fixtures)
            {
                if(fix.Id==matchid)
                {
                    fix1 = fix;
                }
            }
            return fix1;
        }
        /// <summary>
        /// Maps the group letters A to H to the numbers 1 to 8 used in the rank label resource
        /// names.
        /// </summary>
        Dictionary<string, int> groupno = new Dictionary<string, int>();
        View view;
        /// <summary>
        /// Rank labels for the group's teams 1 to 4, in the same order as Team1 to Team4 in
        /// GroupRankPredict and GroupPosPredict; setpositiontext writes into them.
        /// </summary>
        TextView textView1;
        TextView textView2;
        TextView textView3;
        TextView textView4;
        public FixtureItemsAdapter1(Activity activity, FixtureViewModel viewModel,string grp,View view)
        {
            this.view = view;
			this.viewModel = viewModel;
            this.activity = activity;
            this.grp = grp;
            lstselected1 = new List<bool>(6) { false, false, false, false, false, false };
            lstselected2 = new List<bool>(6) { false, false, false, false, false, false };
            lstselected3 = new List<bool>(6) { false, false, false, false, false, false };
            groupno.Add("A", 1);
            groupno.Add("B", 2);
            groupno.Add("C", 3);
            groupno.Add("D", 4);
            groupno.Add("E", 5);
            groupno.Add("F", 6);
            groupno.Add("G", 7);
            groupno.Add("H", 8);
            // Resolves resource ids by name through reflection: for grp "C" this reads the
            // Resource.Id field group3team1rank. A letter outside A to H throws
            // KeyNotFoundException from groupno.
            int team1id = (int)typeof(Resource.Id).GetField("group"+ groupno[grp] + "team1rank").GetValue(null);
            int team2id = (int)typeof(Resource.Id).GetField("group" + groupno[grp] + "team2rank").GetValue(null);
            int team3id = (int)typeof(Resource.Id).GetField("group" + groupno[grp] + "team3rank").GetValue(null);
            int team4id = (int)typeof(Resource.Id).GetField("group" + groupno[grp] + "team4rank").GetValue(null);
            textView1 = view.FindViewById<TextView>(team1id);
            textView2 = view.FindViewById<TextView>(team2id);
            textView3 = view.FindViewById<TextView>(team3id);
            textView4 = view.FindViewById<TextView>(team4id);
            textView1.SetTextColor(Android.Graphics.Color.Black);
            textView2.SetTextColor(Android.Graphics.Color.Black);
            textView3.SetTextColor(Android.Graphics.Color.Black);
            textView4.SetTextColor(Android.Graphics.Color.Black);
            // Any later change to the fixture list reloads the whole list through
            // Fixtures_CollectionChanged.
            viewModel.Fixtures.CollectionChanged += Fixtures_CollectionChanged;
        }

        /// <summary>
        /// Replaces the entry for this match. It removes the existing entry with the same MatchId,
        /// if any, and adds the new one only when it predicts a draw or names a winner. A
        /// MatchPredict with an empty winner and Draw false therefore just clears the match's
        /// prediction.
        /// </summary>
        void resetMatchPredict(List<MatchPredict> lstMP,MatchPredict matchPredict)
        {
            lstMP.Remove(lstMP.Find(x => x.MatchId == matchPredict.MatchId));
            if(matchPredict.Draw || matchPredict.WinTeamName!="")
            { 
            lstMP.Add(matchPredict);
            }
        }
        /// <summary>
        /// Turns the group's stored positions into label text: 1 gives 1ST, 2 gives 2ND, and
        /// anything else blanks the label. count is how many teams hold position 1 or 2.
        /// </summary>
        internal void setpositiontext()
        {
           
            // The labels reflect whatever setRank last stored in this shared entry.
            GroupPosPredict grpPos = PredictFragment.lstGroupPos.Find(x => x.Group == grp);
            int count = 0;
            if (grpPos.Team1Pos == 1)
            {
                textView1.Text = "1ST";
                count++;
            }
            else if (grpPos.Team1Pos == 2)
            {
                textView1.Text = "2ND";
                count++;
            }
            else
            {
                textView1.Text = "";
            }
            if (grpPos.Team2Pos == 1)
            {
                textView2.Text = "1ST";
                count++;
            }
            else if (grpPos.Team2Pos == 2)
            {
                textView2.Text = "2ND";
                count++;
            }
            else
            {
                textView2.Text = "";
            }
            if (grpPos.Team3Pos == 1)
            {
                textView3.Text = "1ST";
                count++;
            }
            else if (grpPos.Team3Pos == 2)
            {
                textView3.Text = "2ND";
                count++;
            }
            else
            {
                textView3.Text = "";
            }
            if (grpPos.Team4Pos == 1)
            {
                textView4.Text = "1ST";
                count++;
            }
            else if (grpPos.Team4Pos == 2)
            {
                textView4.Text = "2ND";
                count++;
            }
            else
            {
                textView4.Text = "";
            }
            // Only once at least two teams are placed are the rest marked OUT. Example: Team1Pos 1
            // and Team3Pos 2 give count 2, so labels 2 and 4 read OUT; with a lone leader and no
            // second place, the others stay blank.
            if(count>1)
            {
                if(textView1.Text=="")
                {
                    textView1.Text = "OUT";
                }
                if (textView2.Text == "")
                {
                    textView2.Text = "OUT";
                }
                if (textView3.Text == "")
                {
                    textView3.Text = "OUT";
                }
                if (textView4.Text == "")
                {
                    textView4.Text = "OUT";
                }
            }
        }

        /// <summary>
        /// Derives positions from the group's points. All positions are reset to 0 and only teams
        /// with positive points compete. Every team tied on the highest points gets 1, and position
        /// 2 is given only when a single team leads.
        /// </summary>
        void setRank()
        {
            
            // Both entries are edited in place, so the new points and positions are visible to
            // other code through PredictFragment.
            GroupRankPredict grpRankPredict = PredictFragment.lstGroupRank.Find(x => x.Group == grp);
            GroupPosPredict grpPos = PredictFragment.lstGroupPos.Find(x => x.Group == grp);
            grpPos.Team1Pos = 0;
            grpPos.Team2Pos = 0;
            grpPos.Team3Pos = 0;
            grpPos.Team4Pos = 0;
            List<int> rankpoints = new List<int>();
            if (grpRankPredict.Team1Point > 0)
            {
                rankpoints.Add(grpRankPredict.Team1Point);
            }
            if (grpRankPredict.Team2Point > 0)
            {
                rankpoints.Add(grpRankPredict.Team2Point);
            }
            if(grpRankPredict.Team3Point > 0)
            {
                rankpoints.Add(grpRankPredict.Team3Point);
            }
            if(grpRankPredict.Team4Point > 0)
            {
                rankpoints.Add(grpRankPredict.Team4Point);
            }
            if(rankpoints.Count>0)
            { 
            // Sort then Reverse puts the highest points first; equal values stay as separate
            // entries.
            rankpoints.Sort();
            rankpoints.Reverse();
            int count = 0;
            if (grpRankPredict.Team1Point == rankpoints[0])
            {
                grpPos.Team1Pos = 1;
                count++;
            }
            if (grpRankPredict.Team2Point == rankpoints[0])
            {
                grpPos.Team2Pos = 1;
                count++;
            }
            if (grpRankPredict.Team3Point == rankpoints[0])
            {
                grpPos.Team3Pos = 1;
                count++;
            }
            if (grpRankPredict.Team4Point == rankpoints[0])
            {
                grpPos.Team4Pos = 1;
                count++;
            }
            // With a sole leader, rankpoints[1] is the next value down. Example: points 4, 2, 2, 0
            // give [4, 2, 2], so team 1 gets 1, teams 2 and 3 both get 2, and team 4 stays 0.
            // Points 4, 4, 2, 0 give two leaders, so no team gets 2.
            if(rankpoints.Count>1 && count==1)
            {
                if (grpRankPredict.Team1Point == rankpoints[1])
                {
                    grpPos.Team1Pos = 2;
                }
                if (grpRankPredict.Team2Point == rankpoints[1])
                {
                    grpPos.Team2Pos = 2;
                }
                if (grpRankPredict.Team3Point == rankpoints[1])
                {
                    grpPos.Team3Pos = 2;
                }
                if (grpRankPredict.Team4Point == rankpoints[1])
                {
                    grpPos.Team4Pos = 2;
                }
            }

            }
           
        }

        /// <summary>
        /// Rebuilds the group's points from scratch from every prediction in lstMP. A win adds 2 to
        /// the team whose name matches WinTeamName, and a draw adds 1 to each group team named as
        /// either side of the fixture. Names are compared after ToUpper and Trim.
        /// </summary>
        void setgrouprank(List<MatchPredict> lstMP)
        {
            GroupRankPredict grpRankPredict = PredictFragment.lstGroupRank.Find(x => x.Group == grp);
            grpRankPredict.Team1Point = 0;
            grpRankPredict.Team2Point = 0;
            grpRankPredict.Team3Point = 0;
            grpRankPredict.Team4Point = 0;
            string team1name, team2name;
            foreach(MatchPredict matchPredict in lstMP)
            {
                // The fixture's team names come from the view model by match id; they are needed
                // only for draws, since a win names its team directly.
                team1name = this.getMatch(matchPredict.MatchId).Team1Name;
                team2name = this.getMatch(matchPredict.MatchId).Team2Name;
                if (!matchPredict.Draw && matchPredict.WinTeamName.Trim()!="")
                {
                    // The else-if chain credits at most one team per win: the first whose name
                    // matches.
                    if (grpRankPredict.Team1Name.ToUpper().Trim() == matchPredict.WinTeamName.ToUpper().Trim())
                    {
                        grpRankPredict.Team1Point = grpRankPredict.Team1Point + 2;
                    }
                    else if (grpRankPredict.Team2Name.ToUpper().Trim() == matchPredict.WinTeamName.ToUpper().Trim())
                    {
                        grpRankPredict.Team2Point = grpRankPredict.Team2Point + 2;
                    }
                    else if (grpRankPredict.Team3Name.ToUpper().Trim() == matchPredict.WinTeamName.ToUpper().Trim())
                    {
                        grpRankPredict.Team3Point = grpRankPredict.Team3Point + 2;
                    }
                    else if (grpRankPredict.Team4Name.ToUpper().Trim() == matchPredict.WinTeamName.ToUpper().Trim())
                    {
                        grpRankPredict.Team4Point = grpRankPredict.Team4Point + 2;
                    }
                }
                else if (matchPredict.Draw)
                {
                    if (grpRankPredict.Team1Name.ToUpper().Trim() == team1name.ToUpper().Trim() || grpRankPredict.Team1Name.ToUpper().Trim() == team2name.ToUpper().Trim())
                    {
                        grpRankPredict.Team1Point = grpRankPredict.Team1Point + 1;
                    }
                    if (grpRankPredict.Team2Name.ToUpper().Trim() == team1name.ToUpper().Trim() || grpRankPredict.Team2Name.ToUpper().Trim() == team2name.ToUpper().Trim())
                    {
                        grpRankPredict.Team2Point = grpRankPredict.Team2Point + 1;
                    }
                    if (grpRankPredict.Team3Name.ToUpper().Trim() == team1name.ToUpper().Trim() || grpRankPredict.Team3Name.ToUpper().Trim() == team2name.ToUpper().Trim())
                    {
                        grpRankPredict.Team3Point = grpRankPredict.Team3Point + 1;
                    }
                    if (grpRankPredict.Team4Name.ToUpper().Trim() == team1name.ToUpper().Trim() || grpRankPredict.Team4Name.ToUpper().Trim() == team2name.ToUpper().Trim())
                    {
                        grpRankPredict.Team4Point = grpRankPredict.Team4Point + 1;
                    }
                }
               
            }
        }

        /// <summary>
        /// Single entry point for a changed prediction. Each group letter selects its own list in
        /// PredictFragment, and the four steps must run in this order: store the prediction,
        /// recompute points from the list, derive positions from the points, then show the
        /// positions. A grp outside A to H does nothing here.
        /// </summary>
        void setMatchPredict(MatchPredict matchPredict)
        {
            switch(grp)
            {
                case "A":
                    {
                        resetMatchPredict(PredictFragment.lstMPGroup1, matchPredict);
                        setgrouprank(PredictFragment.lstMPGroup1);
                        setRank();
                        setpositiontext();
                    }break;
                case "B":
                    {
                        resetMatchPredict(PredictFragment.lstMPGroup2, matchPredict);
                        setgrouprank(PredictFragment.lstMPGroup2);
                        setRank();
                        setpositiontext();
                    }
                    break;
                case "C":
                    {
                        resetMatchPredict(PredictFragment.lstMPGroup3, matchPredict);
                        setgrouprank(PredictFragment.lstMPGroup3);
                        setRank();
                        setpositiontext();
                    }
                    break;
                case "D":
                    {
                        resetMatchPredict(PredictFragment.lstMPGroup4, matchPredict);
                        setgrouprank(PredictFragment.lstMPGroup4);
                        setRank();
                        setpositiontext();
                    }
                    break;
                case "E":
                    {
                        resetMatchPredict(PredictFragment.lstMPGroup5, matchPredict);
                        setgrouprank(PredictFragment.lstMPGroup5);
                        setRank();
                        setpositiontext();
                    }
                    break;
                case "F":
                    {
                        resetMatchPredict(PredictFragment.lstMPGroup6, matchPredict);
                        setgrouprank(PredictFragment.lstMPGroup6);
                        setRank();
                        setpositiontext();
                    }
                    break;
                case "G":
                    {
                        resetMatchPredict(PredictFragment.lstMPGroup7, matchPredict);
                        setgrouprank(PredictFragment.lstMPGroup7);
                        setRank();
                        setpositiontext();
                    }
                    break;
                case "H":
                    {
                        resetMatchPredict(PredictFragment.lstMPGroup8, matchPredict);
                        setgrouprank(PredictFragment.lstMPGroup8);
                        setRank();
                        setpositiontext();
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the database file in the personal folder. CreateTable only creates the table if it
        /// is missing, so repeated calls keep earlier rows. The row written is a UserMatchPredict
        /// holding the match id.
        /// </summary>
        public void savePredictMatch(MatchPredict matchPredict)
        {
            string dbFilePath = System.IO.Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "myworldcup.db3");
            // The using declaration disposes the connection when the method returns.
            using var db = new SQLiteConnection(dbFilePath,true);
            db.CreateTable<UserMatchPredict>();
            UserMatchPredict userMatch = new UserMatchPredict();
            userMatch.matchid = matchPredict.MatchId;
            db.Insert(userMatch);
        }
		/// <summary>
		/// Inflates a row and wires its three cards. Each handler reads the row position from
		/// win1card.Tag at click time, so a recycled holder acts on whichever row it is currently
		/// bound to.
		/// </summary>
		public override Android.Support.V7.Widget.RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
		{
			// Setup your layout here
			View itemView = null;
				var id = Resource.Layout.swipefixtureitem;
				
			    itemView = LayoutInflater.From(parent.Context).
						   Inflate(id, parent, false);

            var vh = new FixtureViewHolder1(itemView,activity,viewModel);

            // The team 1 card toggles. A second tap clears the selection and sends an empty
            // non-draw prediction, which removes the match's entry; a first tap selects team 1 and
            // sends its name as the winner.
            EventHandler onClick1 = (s, e) => {
                if (lstselected1[(int)vh.win1card.Tag])
                {

                    vh.win1card.SetCardBackgroundColor(Android.Graphics.Color.White);
                    
                    // A prediction is sent only when the label actually flips between + and WIN.
                    if (vh.team1wintxt.Text.Contains("WIN"))
                    {
                        vh.team1wintxt.Text = "+";
                        setMatchPredict(new MatchPredict(vh.fixtureid, "", false));
                    }
                    vh.team1wintxt.SetTextColor(Android.Graphics.Color.Black);
                    lstselected1[(int)vh.win1card.Tag] = false;
                }
                else
                {
                    vh.win1card.SetCardBackgroundColor(Android.Graphics.Color.Red);
                    
                    if (vh.team1wintxt.Text.Contains("+"))
                    {
                        vh.team1wintxt.Text = "WIN";
                        setMatchPredict(new MatchPredict(vh.fixtureid,vh.team1.Text,false));
                    }

                    vh.team1wintxt.SetTextColor(Android.Graphics.Color.White);
                    lstselected1[(int)vh.win1card.Tag] = true;
                    // Selecting team 1 also clears team 2 and the draw on the same row without
                    // sending predictions for them, because the new prediction for this match has
                    // already replaced the old one in resetMatchPredict.
                    if (lstselected2[(int)vh.win1card.Tag])
                    {
                        vh.win2card.SetCardBackgroundColor(Android.Graphics.Color.White);
                        if (vh.team2wintxt.Text.Contains("WIN"))
                        {
                            vh.team2wintxt.Text = "+";
                        }
                        vh.team2wintxt.SetTextColor(Android.Graphics.Color.Black);
                        lstselected2[(int)vh.win1card.Tag] = false;
                    }
                    if (lstselected3[(int)vh.win1card.Tag])
                    {
                        vh.drawcard.SetCardBackgroundColor(Android.Graphics.Color.White);
                        
                        vh.teamdrawtxt.SetTextColor(Android.Graphics.Color.Black);
                        lstselected3[(int)vh.win1card.Tag] = false;
                    }

                }
            };
            // Mirrors onClick1 for team 2, sending vh.team2.Text as the winner and clearing team 1
            // and the draw.
            EventHandler onClick2 = (s, e) =>
            {
                if (lstselected2[(int)vh.win1card.Tag])
                {

                    vh.win2card.SetCardBackgroundColor(Android.Graphics.Color.White);

                    if (vh.team2wintxt.Text.Contains("WIN"))
                    {
                        vh.team2wintxt.Text = "+";
                        setMatchPredict(new MatchPredict(vh.fixtureid, "", false));
                    }
                    vh.team2wintxt.SetTextColor(Android.Graphics.Color.Black);
                    lstselected2[(int)vh.win1card.Tag] = false;
                }
                else
                {
                    vh.win2card.SetCardBackgroundColor(Android.Graphics.Color.Red);
                    if (vh.team2wintxt.Text.Contains("+"))
                    {
                        vh.team2wintxt.Text = "WIN";
                        setMatchPredict(new MatchPredict(vh.fixtureid, vh.team2.Text, false));
                    }
                    vh.team2wintxt.SetTextColor(Android.Graphics.Color.White);
                    lstselected2[(int)vh.win1card.Tag] = true;
                    if (lstselected1[(int)vh.win1card.Tag])
                    {
                        vh.win1card.SetCardBackgroundColor(Android.Graphics.Color.White);
                        
                        if (vh.team1wintxt.Text.Contains("WIN"))
                        {
                            vh.team1wintxt.Text = "+";
                        }
                        vh.team1wintxt.SetTextColor(Android.Graphics.Color.Black);
                        lstselected1[(int)vh.win1card.Tag] = false;
                    }
                    if (lstselected3[(int)vh.win1card.Tag])
                    {
                        vh.drawcard.SetCardBackgroundColor(Android.Graphics.Color.White);
                        vh.teamdrawtxt.SetTextColor(Android.Graphics.Color.Black);
                        lstselected3[(int)vh.win1card.Tag] = false;
                    }
                }
            };
            // The draw card toggles. Unlike the win cards, it sends a prediction on every tap: a
            // draw when selected and an empty prediction when cleared. Selecting it clears both
            // win cards on the row.
            EventHandler onClick3 = (s, e) =>
            {
                if (lstselected3[(int)vh.win1card.Tag])
                {

                    vh.drawcard.SetCardBackgroundColor(Android.Graphics.Color.White);

                    vh.teamdrawtxt.SetTextColor(Android.Graphics.Color.Black);
                    lstselected3[(int)vh.win1card.Tag] = false;
                    setMatchPredict(new MatchPredict(vh.fixtureid, "", false));
                }
                else
                {
                    vh.drawcard.SetCardBackgroundColor(Android.Graphics.Color.Red);
                    setMatchPredict(new MatchPredict(vh.fixtureid, "", true));
                    vh.teamdrawtxt.SetTextColor(Android.Graphics.Color.White);
                    lstselected3[(int)vh.win1card.Tag] = true;
                    if (lstselected1[(int)vh.win1card.Tag])
                    {
                        vh.win1card.SetCardBackgroundColor(Android.Graphics.Color.White);
                        if(vh.team1wintxt.Text.Contains("WIN"))
                        {
                            vh.team1wintxt.Text = "+";
                        }
                        vh.team1wintxt.SetTextColor(Android.Graphics.Color.Black);
                        lstselected1[(int)vh.win1card.Tag] = false;
                    }
                    if (lstselected2[(int)vh.win1card.Tag])
                    {
                        vh.win2card.SetCardBackgroundColor(Android.Graphics.Color.White);
                        if (vh.team2wintxt.Text.Contains("WIN"))
                        {
                            vh.team2wintxt.Text = "+";
                        }
                        vh.team2wintxt.SetTextColor(Android.Graphics.Color.Black);
                        lstselected2[(int)vh.win1card.Tag] = false;
                    }
                }
            };
            vh.win1card.Click += onClick1;
            vh.win2card.Click += onClick2;
            vh.drawcard.Click += onClick3;
            return vh;
		}

		/// <summary>
		/// Repaints the row entirely from the selection flags, because a recycled holder still
		/// shows the state of the row it last displayed.
		/// </summary>
		public override void OnBindViewHolder(Android.Support.V7.Widget.RecyclerView.ViewHolder holder, int position)
        {
            Fixture fixObj = viewModel.Fixtures[position];
            var fixHolder = holder as FixtureViewHolder1;
            fixHolder.dateTxt.Text = fixObj.FixtureDate+" "+fixObj.FixtureTime+" "+fixObj.FixtureDay;
            fixHolder.team1.Text = fixObj.Team1Name;
			fixHolder.team2.Text = fixObj.Team2Name;
            // Team images are looked up by name, so Team1ImageUrl and Team2ImageUrl must equal
            // field names in Resource.Drawable.
            fixHolder.team1Img.SetImageResource((int)typeof(Resource.Drawable).GetField(fixObj.Team1ImageUrl).GetValue(null));
            fixHolder.team2Img.SetImageResource((int)typeof(Resource.Drawable).GetField(fixObj.Team2ImageUrl).GetValue(null));
            (fixHolder.win1card).Tag=position;
            // The match id that the click handlers put into each MatchPredict they send.
            fixHolder.fixtureid = fixObj.Id;
            if (lstselected1[position])
            {
                fixHolder.win1card.SetCardBackgroundColor(Android.Graphics.Color.Red);
               
                fixHolder.team1wintxt.Text = "WIN";
               
                fixHolder.team1wintxt.SetTextColor(Android.Graphics.Color.White);
            }
            else
            {
                fixHolder.win1card.SetCardBackgroundColor(Android.Graphics.Color.White);
               
                fixHolder.team1wintxt.Text = "+";
               
                fixHolder.team1wintxt.SetTextColor(Android.Graphics.Color.Black);
            }

            if (lstselected2[position])
            {
                fixHolder.win2card.SetCardBackgroundColor(Android.Graphics.Color.Red);
                
                fixHolder.team2wintxt.Text = "WIN";
                
                fixHolder.team2wintxt.SetTextColor(Android.Graphics.Color.White);
            }
            else
            {
                fixHolder.win2card.SetCardBackgroundColor(Android.Graphics.Color.White);
               
                fixHolder.team2wintxt.Text = "+";
               
                fixHolder.team2wintxt.SetTextColor(Android.Graphics.Color.Black);
            }

            if (lstselected3[position])
            {
                fixHolder.drawcard.SetCardBackgroundColor(Android.Graphics.Color.Red);
               
                fixHolder.teamdrawtxt.SetTextColor(Android.Graphics.Color.White);
            }
            else
            {
                fixHolder.drawcard.SetCardBackgroundColor(Android.Graphics.Color.White);
               
                fixHolder.teamdrawtxt.SetTextColor(Android.Graphics.Color.Black);
            }
        }

        /// <summary>
        /// The row count follows the view model's fixture count.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                return viewModel.Fixtures.Count;
            }
        }

        /// <summary>
        /// NotifyDataSetChanged is posted to the UI thread, so the refresh runs there whichever
        /// thread raised the collection change.
        /// </summary>
        void Fixtures_CollectionChanged(object sender, NotifyCollectionChangedEventArgs args)
        {
            activity.RunOnUiThread(() => NotifyDataSetChanged());
        }

        
    }
		

}
