using Android.App;
using Android.Content;

namespace CynoTro.Droid.Helpers
{
    public static class AlarmUtils
    {
        /// <summary>
        /// Whether the system holds the match's alarm broadcast (SetAlarm schedules one per match, keyed by
        /// its id); a stored alarm without one must be scheduled again.
        /// </summary>
        public static bool hasAlarm(Activity activity, Fixture fixture) => scheduled(activity, fixture) != null;

        /// <summary>
        /// The match's scheduled alarm broadcast, or null when there is none.
        /// </summary>
        public static PendingIntent scheduled(Activity activity, Fixture fixture)
        {
            var intent = new Intent(activity, typeof(BroadCastReceiverHelper));
            return PendingIntent.GetBroadcast(activity, fixture.Id, intent, PendingIntentFlags.NoCreate);
        }
    }
}
