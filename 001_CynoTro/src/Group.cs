/*
 * Holds one group's standings in a flat shape: four numbered team slots. Each slot has a name, the
 * same eight string stats (MP, W, D, L, GF, GA, GD, Pts) and an image name. Because the slots are
 * fixed properties rather than a list, a group carries at most four teams, and code that reads it
 * must address each slot by its number. All the stats are strings, so ordering or summing them
 * needs parsing first.
 */
namespace CynoTro
{
    public class Group
    {
        public int Id { get; set; }
        public string GroupName { get; set; }
        public string Team1Name { get; set; }
        public string Team1MP { get; set; }
        public string Team1W { get; set; }
        public string Team1D { get; set; }
        public string Team1L { get; set; }
        public string Team1GF { get; set; }
        public string Team1GA { get; set; }
        public string Team1GD { get; set; }
        public string Team1Pts { get; set; }
        public string Team2Name { get; set; }
        public string Team2MP { get; set; }
        public string Team2W { get; set; }
        public string Team2D { get; set; }
        public string Team2L { get; set; }
        public string Team2GF { get; set; }
        public string Team2GA { get; set; }
        public string Team2GD { get; set; }
        public string Team2Pts { get; set; }
        public string Team3Name { get; set; }
        public string Team3MP { get; set; }
        public string Team3W { get; set; }
        public string Team3D { get; set; }
        public string Team3L { get; set; }
        public string Team3GF { get; set; }
        public string Team3GA { get; set; }
        public string Team3GD { get; set; }
        public string Team3Pts { get; set; }
        public string Team4Name { get; set; }
        public string Team4MP { get; set; }
        public string Team4W { get; set; }
        public string Team4D { get; set; }
        public string Team4L { get; set; }
        public string Team4GF { get; set; }
        public string Team4GA { get; set; }
        public string Team4GD { get; set; }
        public string Team4Pts { get; set; }
        /// <summary>
        /// The four image names follow all the stat blocks and pair with Team1Name to Team4Name by
        /// slot number.
        /// </summary>
        public string Team1ImgName { get; set; }
        public string Team2ImgName { get; set; }
        public string Team3ImgName { get; set; }
        public string Team4ImgName { get; set; }


    }
}
