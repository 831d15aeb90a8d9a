/*
 * Three settable values: a BackendURL string, an int GalYes and a GalURL string.
 */
namespace CynoTro
{
    public class PrimaryInfo
    {

        public string BackendURL { get; set; }

        public int GalYes { get; set; }

        public string GalURL { get; set; }
    }
}
