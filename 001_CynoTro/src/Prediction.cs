/*
 * Plain holders for match and group predictions and for match alarms, each filled through its
 * constructor. Team slots are numbered 1 to 4 as in Group, so a GroupRankPredict or
 * GroupPosPredict covers at most four teams.
 */
using System;

namespace CynoTro
{
    /// <summary>
    /// Records a winning team's name and a Draw flag for one MatchId; the constructor assigns the
    /// three values as given, with no check between them.
    /// </summary>
    public class MatchPredict
    {
        public int MatchId { get; set; }
        public string WinTeamName { get; set; }
        public Boolean Draw { get; set; }
        public MatchPredict(int MatchId, string WinTeamName, Boolean Draw)
        {
            this.MatchId = MatchId;
            this.WinTeamName = WinTeamName;
            this.Draw = Draw;
        }

    }

    public class GroupRankPredict
    {
        public string Group { get; set; }
        public string Team1Name { get; set; }
        public string Team2Name { get; set; }
        public string Team3Name { get; set; }
        public string Team4Name { get; set; }
        public int Team1Point { get; set; }
        public int Team2Point { get; set; }
        public int Team3Point { get; set; }
        public int Team4Point { get; set; }
        /// <summary>
        /// The arguments list the four names first and then the four points. Points pair with names
        /// by slot number, not by their position in the call.
        /// </summary>
        public GroupRankPredict(string group,
            string team1name, string team2name, string team3name, string team4name,
            int team1point, int team2point, int team3point, int team4point)
        {
            this.Group = group;
            this.Team1Name = team1name;
            this.Team2Name = team2name;
            this.Team3Name = team3name;
            this.Team4Name = team4name;

            this.Team1Point = team1point;
            this.Team2Point = team2point;
            this.Team3Point = team3point;
            this.Team4Point = team4point;
        }
    }

    /// <summary>
    /// Stores an int position for each of the four slots of one group.
    /// </summary>
    public class GroupPosPredict
    {
        public string Group { get; set; }
        public int Team1Pos { get; set; }
        public int Team2Pos { get; set; }
        public int Team3Pos { get; set; }
        public int Team4Pos { get; set; }
        public GroupPosPredict(string group, int team1pos, int team2pos, int team3pos, int team4pos)
        {
            this.Group = group;
            this.Team1Pos = team1pos;
            this.Team2Pos = team2pos;
            this.Team3Pos = team3pos;
            this.Team4Pos = team4pos;


        }
    }

    public class MatchAlarm
    {
        public int MatchId { get; set; }
        public int alarmday { get; set; }
        public int alarmmonth { get; set; }
        public int alarmyear { get; set; }
        public int alarmhour { get; set; }
        public int alarmmin { get; set; }
        /// <summary>
        /// Parameters run day, month, year, hour, minute, each kept as a separate int with no range
        /// check.
        /// </summary>
        public MatchAlarm(int MatchId, int alarmday, int alarmmonth, int alarmyear, int alarmhour, int alarmmin)
        {
            this.MatchId = MatchId;
            this.alarmday = alarmday;
            this.alarmmonth = alarmmonth;
            this.alarmyear = alarmyear;
            this.alarmhour = alarmhour;
            this.alarmmin = alarmmin;
        }

        /// <summary>
        /// Leaves every field at 0, for callers that set the properties afterwards.
        /// </summary>
        public MatchAlarm()
        {

        }
    }
}
