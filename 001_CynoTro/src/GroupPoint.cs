/*
 * Integer tallies for one entry, loaded by GroupPointsViewModel; Points alone is a float, so it
 * can hold fractions.
 */
namespace CynoTro
{
    public class GroupPoint
    {
        public int Id { get; set; }
        public int MatchPlayed { get; set; }
        public int Won { get; set; }
        public int Draw { get; set; }
        public int Lost { get; set; }
        public int GoalsFor { get; set; }
        public int GoalsAgainst { get; set; }
        public int GoalsDiffer { get; set; }
        public float Points { get; set; }

    }
}
