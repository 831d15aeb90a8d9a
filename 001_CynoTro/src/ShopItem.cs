/*
 * Pairs a string Id with an IFrameLink string; ShopItemViewModel lists these.
 */
namespace CynoTro
{
    public class ShopItem
    {
        public string Id { get; set; }

        public string IFrameLink { get; set; }
    }
}
