using System.Collections.Generic;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace CynoTro.Droid
{
    /// <summary>
    /// Holds the group-stage predictions the pickers share: the predicted points (lstGroupRank) and places
    /// (lstGroupPos) of each group, and one list of match predictions a group, lstMPGroup1 for group A to
    /// lstMPGroup8 for group H. The lists start empty; FixtureItemsAdapter1 finds its group's rank and place
    /// entries by letter, so they must be added before its group is picked in.
    /// The fragment is the picker of "my stats" (PredictActivity): each group's teams with their predicted places
    /// and its six matches, each with a card per result (FixtureItemsAdapter1). The lists are the app's for as long
    /// as it runs, so the places shown when the picker opens again are the ones kept.
    /// </summary>
    public class PredictFragment : Android.Support.V4.App.Fragment
    {
        public static List<GroupPosPredict> lstGroupPos = new List<GroupPosPredict>();
        public static List<GroupRankPredict> lstGroupRank = new List<GroupRankPredict>();
        public static List<MatchPredict> lstMPGroup1 = new List<MatchPredict>();
        public static List<MatchPredict> lstMPGroup2 = new List<MatchPredict>();
        public static List<MatchPredict> lstMPGroup3 = new List<MatchPredict>();
        public static List<MatchPredict> lstMPGroup4 = new List<MatchPredict>();
        public static List<MatchPredict> lstMPGroup5 = new List<MatchPredict>();
        public static List<MatchPredict> lstMPGroup6 = new List<MatchPredict>();
        public static List<MatchPredict> lstMPGroup7 = new List<MatchPredict>();
        public static List<MatchPredict> lstMPGroup8 = new List<MatchPredict>();

        public static PredictFragment NewInstance() => new PredictFragment { Arguments = new Bundle() };

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The teams of each group in slot order, on no points and no place until the first pick.
            if (lstGroupRank.Count == 0)
            {
                foreach (var group in new MockDataStore().getGroups())
                {
                    lstGroupRank.Add(new GroupRankPredict(group.GroupName, group.Team1Name, group.Team2Name, group.Team3Name, group.Team4Name, 0, 0, 0, 0));
                    lstGroupPos.Add(new GroupPosPredict(group.GroupName, 0, 0, 0, 0));
                }
            }
            var view = inflater.Inflate(Resource.Layout.listitem, container, false);
            for (int groupno = 1; groupno <= lstGroupRank.Count; groupno++)
            {
                var rank = lstGroupRank[groupno - 1];
                string[] names = { rank.Team1Name, rank.Team2Name, rank.Team3Name, rank.Team4Name };
                for (int team = 1; team <= 4; team++)
                {
                    GroupText(view, groupno, team, "name").Text = names[team - 1];
                }
                var list = view.FindViewById<RecyclerView>((int)typeof(Resource.Id).GetField("group" + groupno + "list").GetValue(null));
                list.SetLayoutManager(new LinearLayoutManager(Activity));
                var viewModel = new FixtureViewModel("", "", rank.Group, true);
                var adapter = new FixtureItemsAdapter1(Activity, viewModel, rank.Group, view);
                // The places kept, labelled as the picker labels them.
                adapter.setpositiontext();
                list.SetAdapter(adapter);
                viewModel.LoadFixtureCommand.Execute(null);
            }
            return view;
        }

        static TextView GroupText(View view, int groupno, int team, string kind) =>
            view.FindViewById<TextView>((int)typeof(Resource.Id).GetField("group" + groupno + "team" + team + kind).GetValue(null));
    }
}
