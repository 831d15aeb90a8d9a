// Stand-in of the Android system: android.app.AlarmManager and PendingIntent. An alarm is a pending broadcast that
// goes off on the main thread when the device clock reaches its time (the clock command moves the clock on).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
    [Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000,
        NoCreate = 0x20000000,
        CancelCurrent = 0x10000000,
        UpdateCurrent = 0x08000000,
        Immutable = 0x04000000,
    }

    /// <summary>A broadcast an app hands to the system to send later; one per receiver class and request code.</summary>
    public sealed class PendingIntent : Java.Lang.Object
    {
        static readonly List<PendingIntent> live = new List<PendingIntent>();

        PendingIntent(int requestCode, Intent intent, PendingIntentFlags flags)
        {
            RequestCode = requestCode;
            Intent = intent;
            Flags = flags;
        }

        public int RequestCode { get; }
        public Intent Intent { get; private set; }
        public PendingIntentFlags Flags { get; }

        /// <summary>The live one for the same receiver and request code (extras updated with UpdateCurrent), a new one,
        /// or null with NoCreate when there is none.</summary>
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            lock (live)
            {
                var found = live.FirstOrDefault(p => p.RequestCode == requestCode && p.Intent.Component == intent.Component && p.Intent.Action == intent.Action);
                if (found != null && (flags & PendingIntentFlags.CancelCurrent) != 0)
                {
                    found.Cancel();
                    found = null;
                }
                if (found != null || (flags & PendingIntentFlags.NoCreate) != 0)
                {
                    if (found != null && (flags & PendingIntentFlags.UpdateCurrent) != 0)
                        found.Intent = intent;
                    return found;
                }
                var created = new PendingIntent(requestCode, intent, flags);
                live.Add(created);
                return created;
            }
        }

        public void Cancel()
        {
            lock (live)
                live.Remove(this);
        }

        /// <summary>Delivers the broadcast to a new instance of its receiver class, on the main thread; the system knows
        /// only the receivers the manifest declares ([BroadcastReceiver] classes).</summary>
        public void Send()
        {
            if ((Flags & PendingIntentFlags.OneShot) != 0)
                Cancel();
            if (Intent.Component.GetCustomAttribute<BroadcastReceiverAttribute>() == null)
                return;
            var receiver = (BroadcastReceiver)Activator.CreateInstance(Intent.Component);
            receiver.OnReceive(Application.Context, Intent);
        }
    }

    public enum AlarmType
    {
        RtcWakeup = 0,
        Rtc = 1,
        ElapsedRealtimeWakeup = 2,
        ElapsedRealtime = 3,
    }

    public class AlarmManager : Java.Lang.Object
    {
        readonly List<(long at, PendingIntent operation)> alarms = new List<(long, PendingIntent)>();

        internal AlarmManager()
        {
            Device.ClockMoved += Fire;
        }

        /// <summary>The alarms set, soonest first (time in ms since 1970, as the device clock counts).</summary>
        public IReadOnlyList<(long at, PendingIntent operation)> Alarms => alarms.OrderBy(a => a.at).ToList();

        /// <summary>Sets the alarm for the time (RTC, ms since 1970); one already set for the operation is replaced.
        /// A time already past goes off at once.</summary>
        public void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
        {
            Cancel(operation);
            alarms.Add((triggerAtMillis, operation));
            Device.Post(Fire);
        }

        public void SetExact(AlarmType type, long triggerAtMillis, PendingIntent operation) => Set(type, triggerAtMillis, operation);

        public void Cancel(PendingIntent operation) => alarms.RemoveAll(a => a.operation == operation);

        void Fire()
        {
            var now = Device.CurrentTimeMillis;
            foreach (var due in alarms.Where(a => a.at <= now).OrderBy(a => a.at).ToList())
            {
                alarms.Remove(due);
                due.operation.Send();
            }
        }
    }
}
