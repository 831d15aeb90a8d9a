using System;
using Android.App;
using Android.Views;
using Android.Widget;
using Java.Util;

namespace CynoTro.Droid.Helpers
{
    public class AlarmDialogEventArgs : EventArgs
    {
        /// <summary>Whether the match has an alarm when the dialog closes.</summary>
        public bool alarmed { get; set; }
    }

    /// <summary>
    /// The alarm dialog of a fixture card: pick the day and time of the match's alarm and save it, or, when
    /// editing an alarm, remove it. The alarm must fall between now and kick-off; the date picker offers
    /// only those days. Dismissed tells whether the match has an alarm afterwards.
    /// </summary>
    public class CustomDialog : Dialog
    {
        readonly Activity activity;
        readonly Fixture fixture;
        readonly DateTime kickoff;
        bool alarmed;
        DatePicker datePicker;
        TimePicker timePicker;
        TextView message;

        public event EventHandler<AlarmDialogEventArgs> Dismissed;

        /// <summary>
        /// date and time are the card's texts; kickoff the match's start; editing opens the stored alarm.
        /// </summary>
        public CustomDialog(Activity activity, Fixture fixture, string date, string time, DateTime kickoff, bool alarmed, bool editing) : base(activity)
        {
            this.activity = activity;
            this.fixture = fixture;
            this.kickoff = kickoff;
            this.alarmed = alarmed || editing;

            SetContentView(Resource.Layout.alarm_dialog);
            SetTitle(activity.GetString(Resource.String.alarm_title));
            FindViewById<TextView>(Resource.Id.alarm_match).Text = fixture.Team1Name + " vs " + fixture.Team2Name + ", " + date + " " + time;
            message = FindViewById<TextView>(Resource.Id.alarm_message);
            datePicker = FindViewById<DatePicker>(Resource.Id.alarm_date);
            timePicker = FindViewById<TimePicker>(Resource.Id.alarm_time);
            timePicker.Is24HourView = true;
            datePicker.MinDate = HelperFunctions.SetMinDate();
            datePicker.MaxDate = HelperFunctions.SetMaxDate(kickoff);

            // A new alarm starts one hour before kick-off; an edited one at its stored time.
            var start = kickoff.AddHours(-1);
            if (editing && MatchAlarmDBCRUD.hasMatchAlarm(fixture.Id))
            {
                var stored = MatchAlarmDBCRUD.getMatchAlarm(fixture.Id);
                start = new DateTime(stored.alarmyear, stored.alarmmonth, stored.alarmday, stored.alarmhour, stored.alarmmin, 0);
            }
            datePicker.UpdateDate(start.Year, start.Month - 1, start.Day);
            timePicker.Hour = start.Hour;
            timePicker.Minute = start.Minute;

            var remove = FindViewById<Button>(Resource.Id.alarm_remove);
            remove.Visibility = editing ? ViewStates.Visible : ViewStates.Gone;
            remove.Click += (s, e) =>
            {
                new SetAlarm().cancelAlarm(activity, fixture);
                this.alarmed = false;
                Dismiss();
            };
            FindViewById<Button>(Resource.Id.alarm_save).Click += (s, e) => Save();
            FindViewById<Button>(Resource.Id.alarm_cancel).Click += (s, e) => Dismiss();
            DismissEvent += (s, e) => Dismissed?.Invoke(this, new AlarmDialogEventArgs { alarmed = this.alarmed });
        }

        /// <summary>
        /// The picked moment, when it is after now and not after kick-off.
        /// </summary>
        public static bool isValidAlarm(DateTime alarm, DateTime now, DateTime kickoff) => alarm > now && alarm <= kickoff;

        void Save()
        {
            var date = datePicker.DateTime;
            var alarm = new DateTime(date.Year, date.Month, date.Day, timePicker.Hour, timePicker.Minute, 0);
            var now = DateTimeOffset.FromUnixTimeMilliseconds(Calendar.Instance.TimeInMillis).LocalDateTime;
            if (!isValidAlarm(alarm, now, kickoff))
            {
                message.Visibility = ViewStates.Visible;
                return;
            }
            new SetAlarm().startAlarm(activity, fixture, new MatchAlarm(fixture.Id, alarm.Day, alarm.Month, alarm.Year, alarm.Hour, alarm.Minute));
            alarmed = true;
            Dismiss();
        }
    }
}
