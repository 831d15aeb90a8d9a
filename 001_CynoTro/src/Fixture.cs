/*
 * Plain data for one fixture as FixtureViewModel filters it. Every field except Id is a string,
 * goals included, and FixtureDateTime sits alongside separate FixtureDate, FixtureTime and
 * FixtureDay strings.
 */
namespace CynoTro
{
    public class Fixture
    {
        public int Id { get; set; }
        public string FixtureDateTime { get; set; }
        public string FixtureDate { get; set; }
        public string FixtureTime { get; set; }
        public string FixtureDay { get; set; }
        public string Stadium { get; set; }
        public string Team1ImageUrl { get; set; }
        public string Team2ImageUrl { get; set; }
        public string Team1Name { get; set; }
        public string Team2Name { get; set; }
        public string TeamGroupName { get; set; }
        public string Team1Goals { get; set; }
        public string Team2Goals { get; set; }


    }
}
