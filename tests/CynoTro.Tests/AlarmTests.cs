/*
 * Runs the app against a second backend that one static field starts once for the class, with the
 * same data as the shared server but every kick-off written into next year. Each test's
 * constructor points the app at that backend, resets the device, loads the four fixture lists and
 * picks match 15. The tests then set alarms through the screens or through Schedule, and some move
 * the device clock with Wait. Dispose undoes everything a test can leave behind, in this order:
 * scheduled alarms, stored alarms, notifications, saved settings, the clock, and the backend
 * choice.
 */
using System;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using CynoTro.Droid;
using CynoTro.Droid.Helpers;
using Xunit;
using static CynoTro.Tests.ListTabsTests;

namespace CynoTro.Tests
{
    /// <summary>
    /// Match alarms on the device: set from a fixture card, the two alarm lists, the notification when the
    /// device clock reaches an alarm, the alarm settings. The backend serves data.json with its kick-offs moved
    /// to next year, so the cards show their bells (FixtureItemsAdapter compares kick-off with the machine's now).
    /// </summary>
    public class AlarmTests : IDisposable
    {
        /// <summary>
        /// Started on the class's first use and shared by every test in it. It is never disposed
        /// here, so it lives for the whole run.
        /// </summary>
        static readonly Backend.BackendServer future = StartFuture();
        readonly AlarmManager alarms;
        readonly Fixture match;
        /// <summary>
        /// Total time this test has moved the device clock. Only Wait adds to it, and Dispose moves
        /// the clock back by the same amount.
        /// </summary>
        TimeSpan moved;

        static Backend.BackendServer StartFuture()
        {
            // Reads TestApp.Server for its side effects and discards the value, so whatever that
            // property sets up happens before a second backend starts.
            _ = TestApp.Server;
            // Each run gets its own file because the GUID in "N" form is 32 hex digits with no
            // dashes.
            var file = Path.Combine(Path.GetTempPath(), "cynotro-future-" + Guid.NewGuid().ToString("N") + ".json");
            // Only values written exactly as `"KickoffUtc": "2018` change. For example, a run in
            // 2025 turns "2018-06-14…" into "2026-06-14…", which keeps day, month and time.
            File.WriteAllText(file, File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json"))
                .Replace("\"KickoffUtc\": \"2018", "\"KickoffUtc\": \"" + (DateTime.Now.Year + 1)));
            return TestApp.StartBackend(file);
        }

        /// <summary>A fresh start of the app, the fixture lists loaded as SplashActivity loads them. match: Russia v
        /// Egypt (Id 15), not yet played.</summary>
        public AlarmTests()
        {
            // Has to come before Reset and Initialize so the app's first loads reach this backend.
            // Dispose switches the app back.
            TestApp.Use(future);
            Device.Install(typeof(App).Assembly);
            Device.Reset();
            App.Initialize();
            alarms = (AlarmManager)Application.Context.GetSystemService(Context.AlarmService);
            // Blocks on each load so the lists are filled before any test reads them. Those lists
            // supply the rows that the tests index into.
            foreach (var vm in new[] { App.fixdata, App.fixdata1, App.fixdata2, App.fixdata3 })
                TestApp.Run(vm, vm.LoadFixtureCommand).Wait();
            // Match 15 is taken from fixdata3. Other tests look up its row in fixdata or fixdata1,
            // because each screen shows its own list.
            match = App.fixdata3.Fixtures.First(f => f.Id == 15);
        }

        /// <summary>Leaves no alarm stored, scheduled or shown, no settings saved, the clock and hosts as they were.</summary>
        public void Dispose()
        {
            // Each alarm is cancelled twice, once in the alarm manager and once on its pending
            // intent, so nothing stays scheduled for the next test.
            foreach (var a in alarms.Alarms)
            {
                alarms.Cancel(a.operation);
                a.operation.Cancel();
            }
            MatchAlarmDBCRUD.getAllMatchAlarm().ForEach(a => MatchAlarmDBCRUD.deleteAlarm(a.MatchId));
            NotificationManager.FromContext(null).CancelAll();
            // Deleting the saved settings brings back the defaults, ringtone on and vibration off,
            // that the later tests expect.
            File.Delete(Path.Combine(Device.DataDir, "shared_prefs", "worldcupapp.json"));
            // Zero when no test called Wait, so the clock is left as it was.
            Device.Wait(-moved);
            TestApp.Use(TestApp.Server);
        }

        static ViewStates Bell(int bell, int row) => Device.Find("", row).FindViewById<View>(bell).Visibility;

        /// <summary>
        /// Builds a row's label such as "Russia v Egypt". The notification title uses "vs" instead.
        /// </summary>
        static string Teams(int row) => Text("fixture_card_team1", row) + " v " + Text("fixture_card_team2", row);

        /// <summary>
        /// The format is "dd MM yyyy HH:mm", so "19 06 2026 21:00" parses to 19 June 2026 at 21:00.
        /// A null provider means the current culture.
        /// </summary>
        DateTime Kickoff => DateTime.ParseExact(match.FixtureDateTime, "dd MM yyyy HH:mm", null);

        /// <summary>Stores and schedules an alarm for a match, as the dialog's Save does.</summary>
        void Schedule(Fixture fixture, DateTime at) => Device.Run(() => new SetAlarm().startAlarm(Device.Top,
            fixture, new MatchAlarm(fixture.Id, at.Day, at.Month, at.Year, at.Hour, at.Minute)));

        /// <summary>
        /// Adds to moved before advancing, so Dispose can rewind the clock even when an assertion
        /// later fails.
        /// </summary>
        void Wait(TimeSpan by)
        {
            moved += by;
            Device.Wait(by);
        }

        [Fact]
        public void BellOfAFixtureCardSetsAnAlarm()
        {
            Device.Host(FixtureFragment.NewInstance());
            // The row index comes from App.fixdata's order, which the card list on the fragment
            // must share.
            var row = App.fixdata.Fixtures.IndexOf(App.fixdata.Fixtures.First(f => f.Id == 15));
            // No alarm exists yet, so the card shows the plain bell and hides the red one.
            Assert.Equal(ViewStates.Gone, Bell(Resource.Id.fixture_card_fabBellRed, row));

            Device.Tap("fixture_card_fabBell", row);
            // The dialog starts an hour before kick-off; the picked time is stored and scheduled.
            var picker = (TimePicker)Device.Find("alarm_time");
            // The picker opens one hour before kick-off, so a 21:00 kick-off gives 20:00.
            Assert.Equal(Kickoff.AddHours(-1).TimeOfDay, new TimeSpan(picker.Hour, picker.Minute, 0));
            Device.Type("alarm_time", "12:15");
            Device.Tap("alarm_save");

            var stored = MatchAlarmDBCRUD.getMatchAlarm(15);
            // The stored fields keep the kick-off's date and take the typed 12:15 as hour and
            // minute.
            Assert.Equal(Kickoff.Date.AddHours(12).AddMinutes(15), new DateTime(stored.alarmyear, stored.alarmmonth, stored.alarmday, stored.alarmhour, stored.alarmmin, 0));
            // Exactly one alarm is scheduled, for the instant that alarmTime computes from the
            // stored fields.
            Assert.Equal(SetAlarm.alarmTime(stored), Assert.Single(alarms.Alarms).at);
            Assert.Equal((ViewStates.Visible, ViewStates.Gone), (Bell(Resource.Id.fixture_card_fabBellRed, row), Bell(Resource.Id.fixture_card_fabBell, row)));

            Device.Start(typeof(SetAlarmActivity));
            // 48 fixtures minus the one with an alarm leaves 47. The set-alarm list offers only
            // matches that have no alarm yet.
            Assert.Equal(47, Rows("recyclerView"));
            Assert.DoesNotContain("Russia v Egypt", Enumerable.Range(0, 47).Select(Teams));
            Device.Back();
            Device.Start(typeof(MyAlarms));
            Assert.Equal(1, Rows("recyclerView"));
            Assert.Equal("Russia v Egypt", Teams(0));
            Assert.Equal(ViewStates.Visible, Bell(Resource.Id.fixture_card_fabBellRed, 0));
        }

        [Fact]
        public void MyAlarmsEditsAndRemovesAnAlarm()
        {
            // Schedule passes Device.Top as the context, so an activity has to be started first.
            Device.Start(typeof(SetAlarmActivity));
            Schedule(match, Kickoff.AddHours(-2));
            Schedule(App.fixdata3.Fixtures.First(f => f.Id == 24), Kickoff.AddHours(-2));
            // An alarm whose match the fixtures lack is left out of the list.
            MatchAlarmDBCRUD.saveAlarm(new MatchAlarm(999, 1, 1, 2030, 12, 0));
            Device.Start(typeof(MyAlarms));
            // Match 999 has no fixture, so only matches 15 and 24 are listed, with Russia v Egypt
            // first.
            Assert.Equal(("Russia v Egypt", 2), (Teams(0), Rows("recyclerView")));

            Device.Tap("fixture_card_fabBellRed", 0);
            Device.Type("alarm_time", "09:05");
            Device.Tap("alarm_save");
            var stored = MatchAlarmDBCRUD.getMatchAlarm(15);
            Assert.Equal((9, 5), (stored.alarmhour, stored.alarmmin));
            // Uses Contains rather than Single because match 24's alarm is still scheduled.
            Assert.Contains(alarms.Alarms, a => a.at == SetAlarm.alarmTime(stored));
            Assert.Equal(2, Rows("recyclerView"));

            Device.Tap("fixture_card_fabBellRed", 0);
            Device.Tap("alarm_remove");
            Assert.False(MatchAlarmDBCRUD.hasMatchAlarm(15));
            // Removing match 15 cancels only its alarm. The one left carries matchid 24.
            Assert.Equal(24, Assert.Single(alarms.Alarms).operation.Intent.GetIntExtra("matchid", 0));
            Assert.Equal(1, Rows("recyclerView"));
            Assert.Equal("Brazil v Costa Rica", Teams(0));
        }

        [Fact]
        public void AlarmGoesOffWithANotificationAndLeavesMyAlarms()
        {
            Device.Start(typeof(SetAlarmActivity));
            Schedule(match, Device.Now.AddMinutes(30));
            Device.Start(typeof(MyAlarms));
            Assert.Equal(1, Rows("recyclerView"));

            // Twenty minutes into a thirty-minute alarm nothing is shown yet. The second wait
            // brings the total to forty minutes, past the alarm.
            Wait(TimeSpan.FromMinutes(20));
            Assert.Empty(NotificationManager.FromContext(null).Shade);
            Wait(TimeSpan.FromMinutes(20));

            // Sound on and vibration off, the settings' defaults.
            var shown = NotificationManager.FromContext(null).Shade[15];
            Assert.Equal(("Russia vs Egypt", match.FixtureDate + " " + match.FixtureTime + ", " + match.Stadium), (shown.Title, shown.Text));
            Assert.Equal("content://settings/system/alarm", shown.Sound?.ToString());
            Assert.False(shown.Vibrates);
            Assert.Contains("15: Russia vs Egypt", Device.Screen());
            // An alarm that has gone off is deleted from the store, so a refresh of My Alarms
            // shows no rows.
            Assert.False(MatchAlarmDBCRUD.hasMatchAlarm(15));
            Device.Pull("swipeRefreshLayout");
            Assert.Equal(0, Rows("recyclerView"));
        }

        [Fact]
        public void BothAlarmListsSearchAndRefresh()
        {
            Device.Start(typeof(SetAlarmActivity));
            Schedule(match, Kickoff.AddHours(-1));
            Schedule(App.fixdata3.Fixtures.First(f => f.Id == 24), Kickoff.AddHours(-1));

            // Each tuple gives a screen, its full row count, and its row count after the "bra"
            // search. Set-alarm lists 48 − 2 = 46, and two of Brazil's three matches, because
            // match 24 has an alarm. My Alarms lists the 2 alarmed matches, one of them Brazil's.
            foreach (var (screen, all, brazil) in new[] { (typeof(SetAlarmActivity), 46, 2), (typeof(MyAlarms), 2, 1) })
            {
                Device.Start(screen);
                Assert.Equal(all, Rows("recyclerView"));
                Device.Type("serchW", "bra");
                Assert.Equal(brazil, Rows("recyclerView"));
                Assert.All(Enumerable.Range(0, brazil), i => Assert.Contains("Brazil", Teams(i)));
                // A refresh restores the full list and must also clear the query and stop the
                // spinner.
                Device.Pull("swipeRefreshLayout");
                Assert.Equal(all, Rows("recyclerView"));
                Assert.Equal("", ((SearchView)Device.Find("serchW")).Query);
                var refresher = (SwipeRefreshLayout)Device.Find("swipeRefreshLayout");
                Assert.False(refresher.Refreshing);
                Assert.Equal(new[] { (int)Device.Resources.GetColor(Resource.Color.colorAccent) }, refresher.ColorScheme);
            }
        }

        [Fact]
        public void SettingsTurnTheRingtoneOffAndVibrationOn()
        {
            Device.Start(typeof(SettingsActivity));
            Assert.True(((Switch)Device.Find("ringtone_switch")).Checked);
            Assert.False(((Switch)Device.Find("vibrate_switch")).Checked);
            Device.Tap("ringtone_switch");
            Device.Tap("vibrate_switch");

            // The alarm is five minutes ahead and the wait is ten minutes, so it goes off with the
            // switches as toggled above.
            Schedule(match, Device.Now.AddMinutes(5));
            Wait(TimeSpan.FromMinutes(10));
            var shown = NotificationManager.FromContext(null).Shade[15];
            Assert.Null(shown.Sound);
            Assert.True(shown.Vibrates);
        }

        /// <summary>An alarm is after now and not after kick-off; the dialog's pickers keep to those days and
        /// its Save refuses any other time; an alarm's fields are local time, month from 1.</summary>
        [Fact]
        public void AlarmTimesLieBetweenNowAndKickoff()
        {
            // A fixed date keeps these checks of CustomDialog and SetAlarm independent of the
            // device clock.
            var now = new DateTime(2030, 6, 19, 10, 0, 0);
            Assert.True(CustomDialog.isValidAlarm(now.AddMinutes(1), now, now.AddHours(8)));
            Assert.True(CustomDialog.isValidAlarm(now.AddHours(8), now, now.AddHours(8)));
            // The range is open at now and closed at kick-off. Now itself fails, and kick-off plus
            // one minute also fails.
            Assert.False(CustomDialog.isValidAlarm(now, now, now.AddHours(8)));
            Assert.False(CustomDialog.isValidAlarm(now.AddHours(8).AddMinutes(1), now, now.AddHours(8)));
            // Arguments run id, day, month, year, hour, minute. Month 6 is June, and the time is
            // read as local.
            Assert.Equal(new DateTimeOffset(now).ToUnixTimeMilliseconds(), SetAlarm.alarmTime(new MatchAlarm(1, 19, 6, 2030, 10, 0)));

            Device.Start(typeof(SetAlarmActivity));
            var row = App.fixdata1.Fixtures.IndexOf(App.fixdata1.Fixtures.First(f => f.Id == 15));
            Device.Tap("fixture_card_fabBell", row);
            // A date three days after kick-off is clamped back to the kick-off date. The next
            // typed date, three days before now, is clamped to today.
            Device.Type("alarm_date", Kickoff.AddDays(3).ToString("yyyy-MM-dd"));
            Assert.Equal(Kickoff.Date, ((DatePicker)Device.Find("alarm_date")).DateTime);
            Device.Type("alarm_date", Device.Now.AddDays(-3).ToString("yyyy-MM-dd"));
            Assert.Equal(Device.Now.Date, ((DatePicker)Device.Find("alarm_date")).DateTime);

            Device.Type("alarm_date", Kickoff.ToString("yyyy-MM-dd"));
            Device.Type("alarm_time", Kickoff.AddMinutes(1).ToString("HH:mm"));
            Device.Tap("alarm_save");
            // Kick-off plus one minute is out of range, so Save shows the message and stores
            // nothing.
            Assert.Equal(ViewStates.Visible, Device.Find("alarm_message").Visibility);
            Assert.False(MatchAlarmDBCRUD.hasMatchAlarm(15));

            // A time within the range is kept, and the list no longer offers the match.
            Device.Type("alarm_time", Kickoff.ToString("HH:mm"));
            Device.Tap("alarm_save");
            Assert.True(MatchAlarmDBCRUD.hasMatchAlarm(15));
            // Now that match 15 has an alarm, the list again holds 47 rows without it.
            Assert.Equal(47, Rows("recyclerView"));
            Assert.DoesNotContain("Russia v Egypt", Enumerable.Range(0, 47).Select(Teams));
        }
    }
}
