/*
 * Turns an alarm broadcast into a notification and then removes the stored alarm. OnReceive takes
 * title, summary and matchid from the intent and adds the alarm ringtone and vibration as the
 * app's shared preferences allow. It posts the notification with matchid as its id and then calls
 * deleteAlarm with the same id.
 */
using System;
using Android.App;
using Android.Content;
using Android.Support.V7.App;
using CynoTro.Droid.Helpers;

namespace CynoTro.Droid.Helpers
{
    [BroadcastReceiver(Enabled = true)]
    public class BroadCastReceiverHelper : BroadcastReceiver
    {
        public BroadCastReceiverHelper()
        {
        }

        public override void OnReceive(Context context, Intent intent)
        {
            NotificationCompat.Builder builder = new NotificationCompat.Builder(context);
            builder.SetAutoCancel(true)
                   .SetSmallIcon(Resource.Drawable.icon)
                   .SetContentTitle(intent.GetStringExtra("title"))
                   .SetContentText(intent.GetStringExtra("summary"))
                   .SetContentInfo("My WorldCup app");
            if(isAlarmSound()){
                builder.SetSound(Android.Media.RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Alarm));
            }

			if (isAlarmVibrate())
			{
				// SetDefaults replaces the default flags with vibration only.
				builder.SetDefaults((int)NotificationDefaults.Vibrate);
			}



            Notification notification = builder.Build();

            NotificationManager notificationManager = NotificationManager.FromContext(context);

            // Using matchid as the notification id means a later alarm for the same match replaces
            // its notification; a missing extra falls back to 1.
            notificationManager.Notify(intent.GetIntExtra("matchid", 1), notification);
            deleteAlarm(intent.GetIntExtra("matchid", 1));

        }

        /// <summary>
        /// Opens the database file in the documents folder and creates the UserAlarm table if it is
        /// absent. If the table has any rows, it deletes the one whose primary key is matchid. The
        /// connection is disposed when the method returns.
        /// </summary>
        public static void deleteAlarm(int matchid){
            var folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            string dpath = System.IO.Path.Combine(folder, "myworldcup.db3");
            using var db = new SQLite.SQLiteConnection(dpath);
            db.CreateTable<UserAlarm>();
            if (db.Table<UserAlarm>().Count() > 0)
            {
                db.Delete<UserAlarm>(matchid);
            }
        }

        bool isAlarmSound(){
            var prefs = Application.Context.GetSharedPreferences("worldcupapp", FileCreationMode.Private);
            // Sound is on unless the "ringtone" preference was set to false, while vibration is
            // off unless "vibrate" was set to true.
            bool state = prefs.GetBoolean("ringtone", true);
            return state;
        }

		bool isAlarmVibrate()
		{
			var prefs = Application.Context.GetSharedPreferences("worldcupapp", FileCreationMode.Private);
			bool state = prefs.GetBoolean("vibrate", false);
			return state;
		}
    }
}
