/*
 * One player's data as returned by DataStore.GetAllPlayersAsync; IsStar is an int, and every other
 * field except Id is a string.
 */
namespace CynoTro
{
    public class Player
    {
        public int Id { get; set; }
        public string PlayerName { get; set; }
        public string PlayerTeam { get; set; }
        public string ImageUrl { get; set; }
        public string PlayerBirth { get; set; }
        public string PlayerHeight { get; set; }
        public string FieldPosition { get; set; }
        public int IsStar { get; set; }

    }
}
