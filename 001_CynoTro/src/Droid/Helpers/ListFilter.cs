using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Android.Widget;

namespace CynoTro.Droid.Helpers
{
    /// <summary>
    /// Base of the list filters. The adapters show a view model's collection and publish a filter's result
    /// into that same collection, so the full list is kept here, per collection: it is taken from the
    /// collection whenever the collection no longer holds what a filter last published there (a load has
    /// refilled it). A query is free text, matched as each filter says, or "id=&lt;id&gt;" as the search
    /// bar's suggestions send it; an empty query gives the full list back.
    /// </summary>
    abstract class ListFilter<T> : Filter
    {
        class Source
        {
            public List<T> All = new List<T>();
            public List<T> Shown;
        }

        static readonly ConditionalWeakTable<ObservableCollection<T>, Source> sources = new ConditionalWeakTable<ObservableCollection<T>, Source>();

        readonly ObservableCollection<T> shown;
        readonly Source source;
        readonly List<T> all;
        readonly List<T> seen;

        protected ListFilter(ObservableCollection<T> shown)
        {
            this.shown = shown;
            source = sources.GetValue(shown, s => new Source());
            if (source.Shown == null || !shown.SequenceEqual(source.Shown))
                source.All = shown.ToList();
            all = source.All;
            seen = shown.ToList();
        }

        /// <summary>Whether an item matches a free-text query (trimmed, not empty).</summary>
        protected abstract bool Matches(T item, string query);

        /// <summary>The id an "id=" query names.</summary>
        protected abstract string IdOf(T item);

        /// <summary>Shows the items through the adapter's set method.</summary>
        protected abstract void Publish(JavaList<T> items);

        /// <summary>Case-insensitive substring test; a null field matches nothing.</summary>
        protected static bool Has(string field, string query) =>
            field != null && field.ToUpperInvariant().Contains(query.ToUpperInvariant());

        JavaList<T> Match(IEnumerable<T> items, Java.Lang.ICharSequence constraint)
        {
            var query = constraint?.ToString().Trim() ?? "";
            if (query.StartsWith("id="))
                items = items.Where(item => item != null && IdOf(item) == query.Substring(3).Trim());
            else if (query.Length > 0)
                items = items.Where(item => item != null && Matches(item, query));
            return new JavaList<T>(items);
        }

        protected override FilterResults PerformFiltering(Java.Lang.ICharSequence constraint)
        {
            var list = Match(all, constraint);
            return new FilterResults { Values = list, Count = list.Count };
        }

        protected override void PublishResults(Java.Lang.ICharSequence constraint, FilterResults results)
        {
            var list = results.Values as JavaList<T>;
            // A load that refilled the list while the query was matched makes the result stale: the query
            // is matched again against what the list holds now.
            if (list == null || !(shown.SequenceEqual(seen) || (source.Shown != null && shown.SequenceEqual(source.Shown))))
            {
                source.All = shown.ToList();
                list = Match(source.All, constraint);
            }
            source.Shown = list.ToList();
            Publish(list);
        }
    }
}
