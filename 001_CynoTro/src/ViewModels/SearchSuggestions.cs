/*
 * Wraps a suggestion as an Android Parcelable ISearchSuggestion. It is built either from plain
 * text or from a SearchSuggestion, whose type and body become ResultText; type Team with body
 * France gives "Team : France". Only ResultText is written to a parcel, and SuggestionCreator
 * rebuilds the object through the text constructor. After a round trip, SearchModel is therefore
 * null and IsHistory is false.
 */
using System;
using Android.OS;
using Android.Runtime;
using FloatingSearchViews.Suggestions.Models;
using Java.Interop;
using Java.Lang;
namespace CynoTro.ViewModels
{
    public class SearchSuggestions : Java.Lang.Object, ISearchSuggestion
    {



        public SearchSuggestion SearchModel { get; private set; }

        public string ResultText { get; private set; }

        public bool IsHistory { get; set; }

        public SearchSuggestions(string Restxt)
        {
            SearchModel = null;
            ResultText = Restxt;
        }

        public SearchSuggestions(SearchSuggestion ss)
        {
            SearchModel = ss;
            ResultText = SearchModel.SuggestionType + " : " + SearchModel.SuggestionBody;
        }

        public int DescribeContents()
        {
            return 0;
        }

        public string GetBody()
        {
            return ResultText;
        }

        private class SuggestionCreator : Java.Lang.Object, IParcelableCreator
        {
            public Java.Lang.Object CreateFromParcel(Android.OS.Parcel source)
            {
                return new SearchSuggestions(source.ReadString());
            }

            public Java.Lang.Object[] NewArray(int size)
            {
                return new SearchSuggestions[size];
            }
        }

        /// <summary>
        /// Exposes the creator as the static CREATOR field that Android reads to unparcel this
        /// type.
        /// </summary>
        [ExportField("CREATOR")]
        public static IParcelableCreator CREATOR()
        {
            return new SuggestionCreator();
        }

        public void WriteToParcel(Parcel dest, [GeneratedEnum] ParcelableWriteFlags flags)
        {
            dest.WriteString(ResultText);
        }
    }
}
