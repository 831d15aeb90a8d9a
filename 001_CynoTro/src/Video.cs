namespace CynoTro.Models
{
    /// <summary>
    /// Video clip, shown by its preview image.
    /// </summary>
    public class Video
    {
        public string ImageUrl { get; set; }
    }
}
