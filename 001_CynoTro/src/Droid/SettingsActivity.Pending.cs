namespace CynoTro.Droid
{
    /// <summary>
    /// Stands for SettingsActivity (issue 6, alarms) until it lands in main: MainActivity's menu and drawer name it.
    /// Delete this file then.
    /// </summary>
    public class SettingsActivity : BaseActivity
    {
        protected override int LayoutResource => throw new System.NotSupportedException("The settings screen is not in the build yet.");
    }
}
