/*
 * One team's standings row in a named group, using the same string field suffixes that Group
 * repeats for each of its four slots, plus an image name.
 */
namespace CynoTro
{
    public class GroupP
    {
        public int Id { get; set; }
        public string GroupName { get; set; }
        public string TeamName { get; set; }
        public string TeamMP { get; set; }
        public string TeamW { get; set; }
        public string TeamD { get; set; }
        public string TeamL { get; set; }
        public string TeamGF { get; set; }
        public string TeamGA { get; set; }
        public string TeamGD { get; set; }
        public string TeamPts { get; set; }
        public string TeamImgName { get; set; }

    }
}
