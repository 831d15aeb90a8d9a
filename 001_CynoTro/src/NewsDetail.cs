/*
 * Holds four strings for a news detail, Title, PubDate, Description and ImageUrl, with no
 * behavior.
 */
namespace CynoTro
{
    public class NewsDetail
    {
        public string Title { get; set; }
        public string PubDate { get; set; }
        public string Description { get; set; }
        public string ImageUrl { get; set; }
    }
}
