using System;
using Android.App;
using Android.Content;

namespace CynoTro.Droid.Helpers
{
    /// <summary>
    /// Stores a match alarm and schedules it: at the alarm's time AlarmManager sends BroadCastReceiverHelper
    /// the broadcast that posts the notification (extras "title", "summary", "matchid").
    /// </summary>
    public class SetAlarm
    {
        public void startAlarm(Activity activity, Fixture fixture, MatchAlarm alarm)
        {
            MatchAlarmDBCRUD.saveAlarm(alarm);

            var intent = new Intent(activity, typeof(BroadCastReceiverHelper));
            intent.PutExtra("title", fixture.Team1Name + " vs " + fixture.Team2Name);
            intent.PutExtra("summary", fixture.FixtureDate + " " + fixture.FixtureTime + ", " + fixture.Stadium);
            intent.PutExtra("matchid", fixture.Id);
            // One broadcast per match: the match id is the request code, so a new time replaces the old one.
            var pending = PendingIntent.GetBroadcast(activity, fixture.Id, intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.OneShot);
            var manager = (AlarmManager)activity.GetSystemService(Context.AlarmService);
            manager.Set(AlarmType.RtcWakeup, alarmTime(alarm), pending);
        }

        /// <summary>
        /// Removes the match's stored alarm and its scheduled broadcast.
        /// </summary>
        public void cancelAlarm(Activity activity, Fixture fixture)
        {
            MatchAlarmDBCRUD.deleteAlarm(fixture.Id);
            var pending = AlarmUtils.scheduled(activity, fixture);
            if (pending != null)
            {
                ((AlarmManager)activity.GetSystemService(Context.AlarmService)).Cancel(pending);
                pending.Cancel();
            }
        }

        /// <summary>
        /// The alarm's moment in milliseconds since 1970 (its fields are local time, month from 1).
        /// </summary>
        public static long alarmTime(MatchAlarm alarm)
        {
            var local = new DateTime(alarm.alarmyear, alarm.alarmmonth, alarm.alarmday, alarm.alarmhour, alarm.alarmmin, 0, DateTimeKind.Local);
            return new DateTimeOffset(local).ToUnixTimeMilliseconds();
        }
    }
}
