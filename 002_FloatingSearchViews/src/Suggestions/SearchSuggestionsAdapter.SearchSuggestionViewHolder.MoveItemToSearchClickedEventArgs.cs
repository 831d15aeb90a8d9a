/*
 * Event data carrying the adapter position whose move-to-search control was clicked, set once and
 * exposed read-only.
 */
namespace FloatingSearchViews.Suggestions
{
	public partial class SearchSuggestionsAdapter
	{
		public partial class SearchSuggestionViewHolder
		{
			public partial class MoveItemToSearchClickedEventArgs : global::System.EventArgs
			{

				private int adapterPosition;

				public MoveItemToSearchClickedEventArgs(int adapterPosition)
				{
					this.adapterPosition = adapterPosition;
				}

				public int AdapterPosition { get { return this.adapterPosition; } }
			}
		}
	}
}
