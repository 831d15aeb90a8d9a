using Android.App;

namespace CynoTro.Droid
{
    /// <summary>
    /// The predictions screen MainActivity builds an intent for (predictintent) but never starts; the predictions
    /// are on the dashboard's Predictions tab, so this screen shows nothing of its own.
    /// </summary>
    [Activity(Label = "@string/nav_predict")]
    public class PredictionActivity : Activity
    {
    }
}
