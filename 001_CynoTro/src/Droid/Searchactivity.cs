/*
 * Shows a fixed list of match strings in a ListView and narrows it as the user types, using
 * ArrayAdapter's own filter.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using CynoTro;

namespace CynoTro.Droid
{
    [Activity(Label = "SearchActivity")]
    public class SearchActivity : Activity
    {

        ListView lstV;
        SearchView srch;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_search);
            // data is a field initializer, so it is already filled when OnCreate runs.
            ArrayAdapter adapter = new ArrayAdapter(this, Resource.Layout.mytext, data);
            lstV = FindViewById<ListView>(Resource.Id.searchlist);
            srch = FindViewById<SearchView>(Resource.Id.teamsearch);
            lstV.Adapter = adapter;
            // ArrayAdapter filters asynchronously and keeps entries whose text, or any
            // space-separated word in it, starts with the typed text, ignoring case; an empty
            // query shows every entry again.
            srch.QueryTextChange += (s, e) => adapter.Filter.InvokeFilter(e.NewText);
        }
        /// <summary>
        /// Forty entries, made of the same ten pairings repeated four times, so a matching query
        /// lists each pairing four times.
        /// </summary>
        string [] data = {"RUSSIA VS SAUDI ARABIA","GERMANY VS PORTUGAL",
          "ARGENTINA VS NIGERIA", "BRAZIL VS TUNISIA", "FRANCE VS GERMANY",
          "RUSSIA VS PORTUGAL", "FRANCE VS SENEGAL", "ARGENTINA VS GERMANY",
          "TUNISIA VS NIGERIA", "BRAZIL VS SAUDI ARABIA"
            ,"RUSSIA VS SAUDI ARABIA","GERMANY VS PORTUGAL",
          "ARGENTINA VS NIGERIA", "BRAZIL VS TUNISIA", "FRANCE VS GERMANY",
          "RUSSIA VS PORTUGAL", "FRANCE VS SENEGAL", "ARGENTINA VS GERMANY",
          "TUNISIA VS NIGERIA", "BRAZIL VS SAUDI ARABIA"
            ,"RUSSIA VS SAUDI ARABIA","GERMANY VS PORTUGAL",
          "ARGENTINA VS NIGERIA", "BRAZIL VS TUNISIA", "FRANCE VS GERMANY",
          "RUSSIA VS PORTUGAL", "FRANCE VS SENEGAL", "ARGENTINA VS GERMANY",
          "TUNISIA VS NIGERIA", "BRAZIL VS SAUDI ARABIA"
            ,"RUSSIA VS SAUDI ARABIA","GERMANY VS PORTUGAL",
          "ARGENTINA VS NIGERIA", "BRAZIL VS TUNISIA", "FRANCE VS GERMANY",
          "RUSSIA VS PORTUGAL", "FRANCE VS SENEGAL", "ARGENTINA VS GERMANY",
          "TUNISIA VS NIGERIA", "BRAZIL VS SAUDI ARABIA"};
    }
}
