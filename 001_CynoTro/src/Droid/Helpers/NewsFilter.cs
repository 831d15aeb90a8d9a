using Android.Runtime;
using Android.Widget;

namespace CynoTro.Droid.Helpers
{
    /// <summary>
    /// Filters the news tiles: free text matches the title, ignoring case; "id=N" picks the news item with
    /// Id N.
    /// </summary>
    class NewsFilter : ListFilter<News>
    {
        readonly BrowseItemsAdapter adapter;

        NewsFilter(ItemsViewModel viewModel, BrowseItemsAdapter adapter) : base(viewModel.News)
        {
            this.adapter = adapter;
        }

        public static Filter newInstance(ItemsViewModel viewModel, BrowseItemsAdapter adapter) => new NewsFilter(viewModel, adapter);

        protected override bool Matches(News news, string query) => Has(news.Title, query);

        protected override string IdOf(News news) => news.Id;

        protected override void Publish(JavaList<News> items) => adapter.setNews(items);
    }
}
