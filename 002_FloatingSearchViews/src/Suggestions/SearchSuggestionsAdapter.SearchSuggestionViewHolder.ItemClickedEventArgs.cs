/*
 * Event data carrying the adapter position of a clicked suggestion row, set once in the
 * constructor and exposed read-only.
 */
namespace FloatingSearchViews.Suggestions
{
	public partial class SearchSuggestionsAdapter
	{
		public partial class SearchSuggestionViewHolder
		{
			public partial class ItemClickedEventArgs : global::System.EventArgs
			{

				private int adapterPosition;

				public ItemClickedEventArgs(int adapterPosition)
				{
					this.adapterPosition = adapterPosition;
				}

				public int AdapterPosition { get { return this.adapterPosition; } }
			}
		}
	}
}
