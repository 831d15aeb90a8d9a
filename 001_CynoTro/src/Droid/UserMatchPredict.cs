namespace CynoTro.Droid
{
    /// <summary>
    /// A match the user made a group-stage prediction for, a row of table UserMatchPredict
    /// (FixtureItemsAdapter1.savePredictMatch).
    /// </summary>
    public class UserMatchPredict
    {
        public int matchid { get; set; }
    }
}
