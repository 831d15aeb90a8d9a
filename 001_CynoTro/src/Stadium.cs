/*
 * One venue's data; Id, Capacity, Opened and Renovated are strings like the rest, so any numeric
 * use needs parsing.
 */
namespace CynoTro
{
    public class Stadium
    {
        public string Id { get; set; }
        public string StadiumName { get; set; }
        public string Location { get; set; }
        public string Imageurl { get; set; }
        public string Capacity { get; set; }
        public string Opened { get; set; }
        public string Renovated { get; set; }
    }
}
