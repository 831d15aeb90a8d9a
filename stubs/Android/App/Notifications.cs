// Stand-in of the Android system: notifications and the shade they go to (printed with the screen), with the
// sound and vibration each asks for.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    [Flags]
    public enum NotificationDefaults
    {
        Sound = 1,
        Vibrate = 2,
        Lights = 4,
        All = -1,
    }

    public class Notification : Java.Lang.Object
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string Info { get; set; }
        public int Icon { get; set; }
        public bool AutoCancel { get; set; }
        public Android.Net.Uri Sound { get; set; }
        public NotificationDefaults Defaults { get; set; }

        /// <summary>Whether the phone vibrates when it is posted.</summary>
        public bool Vibrates => (Defaults & NotificationDefaults.Vibrate) != 0;

        public override string ToString() =>
            Title + ": " + Text + (Sound != null ? " [sound " + Sound + "]" : "") + (Vibrates ? " [vibrate]" : "");
    }

    public class NotificationManager : Java.Lang.Object
    {
        static readonly NotificationManager manager = new NotificationManager();

        public static NotificationManager FromContext(Context context) => manager;

        /// <summary>The shade: the notifications posted and not cancelled, by id.</summary>
        public SortedDictionary<int, Notification> Shade { get; } = new SortedDictionary<int, Notification>();

        public void Notify(int id, Notification notification) => Shade[id] = notification;
        public void Cancel(int id) => Shade.Remove(id);
        public void CancelAll() => Shade.Clear();
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;

        Uri(string text) { this.text = text; }

        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }
}

namespace Android.Media
{
    public enum RingtoneType
    {
        Ringtone = 1,
        Notification = 2,
        Alarm = 4,
        All = 7,
    }

    public static class RingtoneManager
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) =>
            Android.Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant());
    }
}

namespace Android.Support.V7.App
{
    public class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            readonly Android.App.Notification notification = new Android.App.Notification();

            public Builder(Context context) { }

            public Builder SetAutoCancel(bool autoCancel) { notification.AutoCancel = autoCancel; return this; }
            public Builder SetSmallIcon(int icon) { notification.Icon = icon; return this; }
            public Builder SetContentTitle(string title) { notification.Title = title; return this; }
            public Builder SetContentText(string text) { notification.Text = text; return this; }
            public Builder SetContentInfo(string info) { notification.Info = info; return this; }
            public Builder SetSound(Android.Net.Uri sound) { notification.Sound = sound; return this; }
            public Builder SetDefaults(int defaults) { notification.Defaults = (Android.App.NotificationDefaults)defaults; return this; }
            /// <summary>
            /// Each call returns the same Notification object that later setters keep changing,
            /// whereas Android's Build makes a new notification each time.
            /// </summary>
            public Android.App.Notification Build() => notification;
        }
    }
}
