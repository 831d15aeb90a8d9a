/*
 * Resolves Java class names from five Java packages to .NET types so the Java interop runtime can
 * pick a managed type for a Java object. RegisterPackages hands the runtime each package prefix
 * together with a lookup delegate for that package. Each delegate fills its package's static table
 * of "Java name:managed name" pairs on its first call and reuses it afterwards. Every delegate
 * then defers to Lookup, which finds the managed name for the class and loads it.
 */
namespace Java.Interop {

	internal class __TypeRegistrations {

		/// <summary>
		/// Each table stays null until its package's lookup runs for the first time, so packages
		/// that are never queried never allocate a table.
		/// </summary>
		static string[] package_com_arlib_floatingsearchview_mappings;
		static string[] package_com_arlib_floatingsearchview_suggestions_mappings;
		static string[] package_com_arlib_floatingsearchview_util_mappings;
		static string[] package_com_arlib_floatingsearchview_util_adapter_mappings;
		static string[] package_com_arlib_floatingsearchview_util_view_mappings;

		public static void RegisterPackages ()
		{
			// The two arrays pair up by position: the third prefix,
			// "com/arlib/floatingsearchview/util", is served by the third converter. Adding a
			// package means inserting into both arrays at the same index, or names will be looked
			// up in the wrong table.
			global::Java.Interop.TypeManager.RegisterPackages (
					new [] {
						"com/arlib/floatingsearchview",
						"com/arlib/floatingsearchview/suggestions",
						"com/arlib/floatingsearchview/util",
						"com/arlib/floatingsearchview/util/adapter",
						"com/arlib/floatingsearchview/util/view",
					},
					new [] {
						new System.Converter<string, System.Type>(lookup_com_arlib_floatingsearchview_package),
						new System.Converter<string, System.Type>(lookup_com_arlib_floatingsearchview_suggestions_package),
						new System.Converter<string, System.Type>(lookup_com_arlib_floatingsearchview_util_package),
						new System.Converter<string, System.Type>(lookup_com_arlib_floatingsearchview_util_adapter_package),
						new System.Converter<string, System.Type>(lookup_com_arlib_floatingsearchview_util_view_package),
					}
			);
		}

		/// <summary>
		/// Resolves in two steps: TypeManager.LookupTypeMapping turns the Java name into a managed
		/// type-name string, then Type.GetType loads that type.
		/// </summary>
		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			var type = global::Java.Interop.TypeManager.LookupTypeMapping (mappings, javaType);

			// A null here means javaType matched no entry in the table, so no type load is
			// attempted and the caller gets null.
			if (type == null)
				return null;

			// The single-argument Type.GetType returns null rather than throwing when no type by
			// this name can be loaded.
			return global::System.Type.GetType (type);
		}

		/// <summary>
		/// The Java name passed in must use '/' separators and match an entry's left side exactly,
		/// for example "com/arlib/floatingsearchview/FloatingSearchView".
		/// </summary>
		static global::System.Type lookup_com_arlib_floatingsearchview_package (string klass)
		{
			// The table is filled only when still null, so later calls reuse the same array.
			if (package_com_arlib_floatingsearchview_mappings == null) {
				package_com_arlib_floatingsearchview_mappings = new string[] {
					"com/arlib/floatingsearchview/BuildConfig:FloatingSearchViews.BuildConfig",
					"com/arlib/floatingsearchview/FloatingSearchView:FloatingSearchViews.FloatingSearchView",
				};
			}
			return Lookup (package_com_arlib_floatingsearchview_mappings, klass);
		}

		static global::System.Type lookup_com_arlib_floatingsearchview_suggestions_package (string klass)
		{
			if (package_com_arlib_floatingsearchview_suggestions_mappings == null) {
				// The second entry's Java name marks a nested class with '$'.
				package_com_arlib_floatingsearchview_suggestions_mappings = new string[] {
					"com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter:FloatingSearchViews.Suggestions.SearchSuggestionsAdapter",
					"com/arlib/floatingsearchview/suggestions/SearchSuggestionsAdapter$SearchSuggestionViewHolder:FloatingSearchViews.Suggestions.SearchSuggestionsAdapter/SearchSuggestionViewHolder",
				};
			}
			return Lookup (package_com_arlib_floatingsearchview_suggestions_mappings, klass);
		}

		static global::System.Type lookup_com_arlib_floatingsearchview_util_package (string klass)
		{
			// Same lazy fill as the other packages, holding two entries for the util package.
			if (package_com_arlib_floatingsearchview_util_mappings == null) {
				package_com_arlib_floatingsearchview_util_mappings = new string[] {
					"com/arlib/floatingsearchview/util/MenuPopupHelper:FloatingSearchViews.Utils.MenuPopupHelper",
					"com/arlib/floatingsearchview/util/Util:FloatingSearchViews.Utils.Util",
				};
			}
			return Lookup (package_com_arlib_floatingsearchview_util_mappings, klass);
		}

		static global::System.Type lookup_com_arlib_floatingsearchview_util_adapter_package (string klass)
		{
			if (package_com_arlib_floatingsearchview_util_adapter_mappings == null) {
				// This package has three entries, one more than each of the other four tables.
				package_com_arlib_floatingsearchview_util_adapter_mappings = new string[] {
					"com/arlib/floatingsearchview/util/adapter/GestureDetectorListenerAdapter:FloatingSearchViews.Utils.Adapters.GestureDetectorListenerAdapter",
					"com/arlib/floatingsearchview/util/adapter/OnItemTouchListenerAdapter:FloatingSearchViews.Utils.Adapters.OnItemTouchListenerAdapter",
					"com/arlib/floatingsearchview/util/adapter/TextWatcherAdapter:FloatingSearchViews.Utils.Adapters.TextWatcherAdapter",
				};
			}
			return Lookup (package_com_arlib_floatingsearchview_util_adapter_mappings, klass);
		}

		static global::System.Type lookup_com_arlib_floatingsearchview_util_view_package (string klass)
		{
			if (package_com_arlib_floatingsearchview_util_view_mappings == null) {
				package_com_arlib_floatingsearchview_util_view_mappings = new string[] {
					"com/arlib/floatingsearchview/util/view/MenuView:FloatingSearchViews.Utils.Views.MenuView",
					"com/arlib/floatingsearchview/util/view/SearchInputView:FloatingSearchViews.Utils.Views.SearchInputView",
				};
			}
			// Returns null for any class in this package other than the two listed entries.
			return Lookup (package_com_arlib_floatingsearchview_util_view_mappings, klass);
		}
	}
}
