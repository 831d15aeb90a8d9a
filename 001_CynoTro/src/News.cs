namespace CynoTro
{
    /// <summary>
    /// News tile: headline, publication date and image.
    /// </summary>
    public class News
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string PubDate { get; set; }
        public string ImageUrl { get; set; }
    }
}
