using SQLite;

namespace CynoTro.Droid
{
    /// <summary>
    /// A stored match alarm, one row per match in table UserMatchAlarm (MatchAlarmDBCRUD reads that table
    /// with raw SQL). Month from 1, hour 0-23, local time.
    /// </summary>
    [Table("UserMatchAlarm")]
    public class UserAlarm
    {
        [PrimaryKey]
        public int matchid { get; set; }
        public int alarmday { get; set; }
        public int alarmmonth { get; set; }
        public int alarmyear { get; set; }
        public int alarmhour { get; set; }
        public int alarmmin { get; set; }
    }
}
