/*
 * Plain data holder for an item: Id, Text and Description, all strings.
 */
namespace CynoTro
{
    public class Item
    {
        public string Id { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
    }
}
