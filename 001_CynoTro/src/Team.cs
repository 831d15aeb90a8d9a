/*
 * One team's name, group name and flag URL, keyed by an int Id.
 */
namespace CynoTro
{
    public class Team
    {
        public int Id { get; set; }
        public string TeamName { get; set; }
        public string GroupName { get; set; }
        public string FlagUrl { get; set; }
    }
}
