using System.Collections.Generic;

namespace CynoTro.Droid
{
    /// <summary>
    /// Holds the group-stage predictions the pickers share: the predicted points (lstGroupRank) and places
    /// (lstGroupPos) of each group, and one list of match predictions a group, lstMPGroup1 for group A to
    /// lstMPGroup8 for group H. The lists start empty; FixtureItemsAdapter1 finds its group's rank and place
    /// entries by letter, so they must be added before its group is picked in.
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
    }
}
