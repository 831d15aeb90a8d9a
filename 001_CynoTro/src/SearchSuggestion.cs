/*
 * Plain record of one suggestion's id, type and body strings, wrapped by SearchSuggestions.
 */
namespace CynoTro
{
    public class SearchSuggestion
    {
        public string SuggestionId { get; set; }
        public string SuggestionType { get; set; }
        public string SuggestionBody { get; set; }
    }
}
