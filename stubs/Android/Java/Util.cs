// Stand-in of the Android system: java.util.Calendar, on the device clock (months from 0, as in Java).
using System;
using Android.Runtime;

namespace Java.Util
{
    public class Calendar : Java.Lang.Object
    {
        DateTime time;

        Calendar(DateTime time) { this.time = time; }

        public static Calendar Instance => new Calendar(Device.Now);

        public long TimeInMillis
        {
            get => new DateTimeOffset(time).ToUnixTimeMilliseconds();
            set => time = DateTimeOffset.FromUnixTimeMilliseconds(value).LocalDateTime;
        }

        /// <summary>Sets the date, keeping the time of day.</summary>
        public void Set(int year, int month, int date) => time = new DateTime(year, month + 1, date) + time.TimeOfDay;

        public void Set(int year, int month, int date, int hourOfDay, int minute) =>
            time = new DateTime(year, month + 1, date, hourOfDay, minute, time.Second, time.Millisecond);
    }
}
