using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace CynoTro.Droid
{
    /// <summary>
    /// The alarm settings: whether a match alarm rings and whether it vibrates. Each switch saves its
    /// state at once in the "worldcupapp" preferences, where BroadCastReceiverHelper reads "ringtone"
    /// (default on) and "vibrate" (default off) when an alarm goes off.
    /// </summary>
    [Activity(Label = "Settings", ParentActivity = typeof(MainActivity)), MetaData("android.support.PARENT_ACTIVITY", Value = ".MainActivity")]
    public class SettingsActivity : BaseActivity
    {
        protected override int LayoutResource => Resource.Layout.settings;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var prefs = GetSharedPreferences("worldcupapp", FileCreationMode.Private);
            var ringtone = FindViewById<Switch>(Resource.Id.ringtone_switch);
            var vibrate = FindViewById<Switch>(Resource.Id.vibrate_switch);
            ringtone.Checked = prefs.GetBoolean("ringtone", true);
            vibrate.Checked = prefs.GetBoolean("vibrate", false);
            ringtone.CheckedChange += (s, e) => prefs.Edit().PutBoolean("ringtone", e.IsChecked).Commit();
            vibrate.CheckedChange += (s, e) => prefs.Edit().PutBoolean("vibrate", e.IsChecked).Commit();
        }
    }
}
