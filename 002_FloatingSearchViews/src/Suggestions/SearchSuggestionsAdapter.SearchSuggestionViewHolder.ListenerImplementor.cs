/*
 * Java-visible implementation of the view holder listener that turns each Java callback into a
 * .NET event call. The adapter position is wrapped in the matching event args and passed, with the
 * sender given at construction, to whichever handler field is set.
 */
using Android.Runtime;
using System;

namespace FloatingSearchViews.Suggestions
{
	public partial class SearchSuggestionsAdapter
	{
		public partial class SearchSuggestionViewHolder
		{
			[global::Android.Runtime.Register ("mono/com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter_SearchSuggestionViewHolder_ListenerImplementor")]
			internal sealed partial class IListenerImplementor : global::Java.Lang.Object, IListener {

				object sender;

				public IListenerImplementor (object sender)
					: base (
						global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter_SearchSuggestionViewHolder_ListenerImplementor", "()V"),
						JniHandleOwnership.TransferLocalRef)
				{
					// Finishes the Java no-argument construction begun in the base call.
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
					this.sender = sender;
				}

				public EventHandler<ItemClickedEventArgs> OnItemClickedHandler;
				public EventHandler<MoveItemToSearchClickedEventArgs> OnMoveItemToSearchClickedHandler;

				public void OnItemClicked (int adapterPosition)
				{
					// Copies the handler first, so one removed after the check is not invoked as
					// null.
					var __h = OnItemClickedHandler;
					if (__h != null)
						__h (sender, new ItemClickedEventArgs (adapterPosition));
				}
				public void OnMoveItemToSearchClicked (int adapterPosition)
				{
					var __h = OnMoveItemToSearchClickedHandler;
					if (__h != null)
						__h (sender, new MoveItemToSearchClickedEventArgs (adapterPosition));
				}

				/// <summary>
				/// True when no handler is attached to either callback.
				/// </summary>
				internal static bool __IsEmpty (IListenerImplementor value)
				{
					return value.OnItemClickedHandler == null && value.OnMoveItemToSearchClickedHandler == null;
				}
			}
		}
	}
}
