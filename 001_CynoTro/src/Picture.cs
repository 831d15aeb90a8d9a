namespace CynoTro.Models
{
    /// <summary>
    /// Gallery picture: a thumbnail for the grid and the full image for the slider.
    /// </summary>
    public class Picture
    {
        public string Title { get; set; }
        public string ImageUrl { get; set; }
        public string FullImageUrl { get; set; }
    }
}
