using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using CynoTro.ViewModels;
using FloatingSearchViews.Suggestions.Models;

namespace CynoTro.BusinessLogic
{
    /// <summary>
    /// Makes the search bar's rows from the backend's search suggestions. The history is the first
    /// suggestions the backend lists, marked as history; a search keeps the suggestions whose text
    /// ("TYPE : body") contains the query, ignoring case. The context is not needed for either.
    /// </summary>
    public class SuggestionHelper
    {
        private readonly CloudDataStore cloudDataStore = new CloudDataStore();

        public async Task<IList<ISearchSuggestion>> GetHistoryAsync(Context context, int count)
        {
            var suggestions = await cloudDataStore.GetAllSearchSuggestionsAsync(true);
            return suggestions.Take(count).Select(s => (ISearchSuggestion)new SearchSuggestions(s) { IsHistory = true }).ToList();
        }

        /// <summary>
        /// Waits delay milliseconds (typing settles), then returns at most limit matches, in the
        /// backend's order.
        /// </summary>
        public async Task<IList<ISearchSuggestion>> FindSuggestionsAsync(Context context, string query, int limit, int delay)
        {
            await Task.Delay(delay);
            var suggestions = await cloudDataStore.GetAllSearchSuggestionsAsync(true);
            return suggestions.Select(s => new SearchSuggestions(s))
                .Where(s => s.GetBody().IndexOf(query ?? "", StringComparison.OrdinalIgnoreCase) >= 0)
                .Take(limit).ToList<ISearchSuggestion>();
        }
    }
}
