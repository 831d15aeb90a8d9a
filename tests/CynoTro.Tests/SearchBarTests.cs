using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using CynoTro.BusinessLogic;
using CynoTro.Droid;
using CynoTro.ViewModels;
using FloatingSearchViews;
using FloatingSearchViews.Suggestions.Models;
using FloatingSearchViews.Utils;
using Xunit;
using Bar = com.arlib.floatingsearchview.FloatingSearchView;

namespace CynoTro.Tests
{
    /// <summary>
    /// The dashboard's floating search bar: the binding (002) on the JNI stand-in and the widget's Java side, with the
    /// app's SuggestionHelper and SearchSuggestions and the backend replacement; the user's touches reach the bar on
    /// the device's main thread.
    /// </summary>
    public class SearchBarTests
    {
        readonly Backend.BackendServer server = TestApp.Server;
        readonly Dashboard dashboard;
        readonly Bar bar;

        /// <summary>The bar as MainActivity.OnCreate sets it up (MainActivity.cs:100-216), on the dashboard layout.</summary>
        class Dashboard : Activity
        {
            public static readonly int HistoryIcon = Resource.Drawable.ic_history_black_24dp;
            public FloatingSearchView floatingSearch;
            public readonly List<FloatingSearchView.QueryChangeEventArgs> Changes = new List<FloatingSearchView.QueryChangeEventArgs>();
            public ISearchSuggestion Picked;
            public int Clears, FocusClears;
            string mLastQuery = "";
            SuggestionHelper suggestionHelper;

            protected override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.dashboard);
                suggestionHelper = new SuggestionHelper();
                floatingSearch = FindViewById<FloatingSearchView>(Resource.Id.floating_search_view);
                floatingSearch.QueryChange += async (sender, e) => {
                    Changes.Add(e);
                    if (!string.IsNullOrEmpty(e.OldQuery) && string.IsNullOrEmpty(e.NewQuery))
                        floatingSearch.SwapSuggestions(await suggestionHelper.GetHistoryAsync(this, 50));
                    else {
                        floatingSearch.ShowProgress();
                        IList<ISearchSuggestion> suggestions = await suggestionHelper.FindSuggestionsAsync(this, e.NewQuery, 10, 150);
                        floatingSearch.SwapSuggestions(suggestions);
                        floatingSearch.HideProgress();
                    }
                };
                floatingSearch.Focus += async (sender, e) => floatingSearch.SwapSuggestions(await suggestionHelper.GetHistoryAsync(this, 50));
                floatingSearch.FocusCleared += (sender, e) => {
                    FocusClears++;
                    floatingSearch.SetSearchBarTitle(mLastQuery);
                    floatingSearch.SetSearchText(mLastQuery);
                };
                floatingSearch.BindSuggestion += (sender, e) => {
                    var currentsearch = (SearchSuggestions) e.Item;
                    if (currentsearch.IsHistory) {
                        e.LeftIcon.SetImageResource(HistoryIcon);
                        Util.SetIconColor(e.LeftIcon, Color.ParseColor("#000000"));
                    }
                    string text = currentsearch.GetBody();
                    e.TextView.Text = string.IsNullOrEmpty(floatingSearch.Query) ? text
                        : text.Replace(floatingSearch.Query, string.Format("<font color=\"{0}\">{1}</font>", "#787878", floatingSearch.Query));
                };
                floatingSearch.SuggestionClicked += (sender, e) => {
                    mLastQuery = e.SearchSuggestion.GetBody();
                    Picked = e.SearchSuggestion;
                    floatingSearch.SetSearchText(e.SearchSuggestion.GetBody());
                    floatingSearch.ClearFocus();
                };
                floatingSearch.ClearSearchAction += (sender, e) => {
                    Clears++;
                    floatingSearch.ClearQuery();
                };
            }
        }

        public SearchBarTests()
        {
            Device.Reset();
            Device.Install(typeof(App).Assembly);
            dashboard = (Dashboard) Device.Start(typeof(Dashboard));
            bar = Bar.Of(dashboard.floatingSearch);
        }

        /// <summary>A touch on the bar, then the wait until the app has handled it.</summary>
        static void Touch(Action touch)
        {
            Device.Run(touch);
            Assert.True(Device.Idle());
        }

        [Fact]
        public void TypingShowsTheMatchingSuggestions()
        {
            Touch(bar.UserTapsBar);

            Touch(() => bar.UserTypes("bra"));

            Assert.Equal(("", "bra"), (dashboard.Changes.Single().OldQuery, dashboard.Changes.Single().NewQuery));
            Assert.Equal(new[] { "MATCH - Group E : Brazil vs Switzerland", "MATCH - Group E : Brazil vs Costa Rica", "MATCH - Group E : Serbia vs Brazil",
                "PHOTO : Final whistle cele<font color=\"#787878\">bra</font>tions" }, bar.Rows.Select(row => row.Body.Text));
            Assert.All(bar.Rows, row => Assert.Equal(0, row.LeftIcon.ImageResource));
            Assert.False(bar.ProgressShown);
        }

        [Fact]
        public void FocusAndTheClearButtonShowTheHistoryUntilTheUserLeaves()
        {
            Touch(bar.UserTapsBar);
            ShowsHistory();
            Touch(() => bar.UserTypes("bra"));

            Touch(bar.UserTapsClear);

            Assert.Equal(1, dashboard.Clears);
            Assert.Equal(("bra", ""), (dashboard.Changes.Last().OldQuery, dashboard.Changes.Last().NewQuery));
            ShowsHistory();

            Touch(bar.UserLeaves);

            Assert.Equal(1, dashboard.FocusClears);
            Assert.Empty(bar.Rows);
        }

        [Fact]
        public void TappingASuggestionGivesItsSearchSuggestion()
        {
            Touch(bar.UserTapsBar);
            Touch(() => bar.UserTypes("bra"));

            Touch(() => bar.UserTapsSuggestion(1));

            var picked = Assert.IsType<SearchSuggestions>(dashboard.Picked);
            Assert.Equal("24", picked.SearchModel.SuggestionId);
            Assert.Equal(1, dashboard.FocusClears);
            Assert.Equal(("MATCH - Group E : Brazil vs Costa Rica", "MATCH - Group E : Brazil vs Costa Rica", false),
                (dashboard.floatingSearch.Query, bar.Title, bar.Focused));
        }

        [Fact]
        public void TheBarShowsWhatItIsGiven()
        {
            Device.Run(() => {
                dashboard.floatingSearch.SetSearchText("Germany");
                dashboard.floatingSearch.SetSearchBarTitle("Group F");
                dashboard.floatingSearch.ShowProgress();
            });

            Assert.Equal(("Germany", "Group F", true), (dashboard.floatingSearch.Query, bar.Title, bar.ProgressShown));
            Assert.Empty(dashboard.Changes);

            Device.Run(() => {
                dashboard.floatingSearch.HideProgress();
                dashboard.floatingSearch.ClearQuery();
            });

            Assert.Equal(("", false), (dashboard.floatingSearch.Query, bar.ProgressShown));
        }

        void ShowsHistory()
        {
            Assert.Equal((50, "MATCH - Group A : Russia vs Saudi Arabia"), (bar.Rows.Count, bar.Rows[0].Body.Text));
            Assert.All(bar.Rows, row => Assert.Equal((Dashboard.HistoryIcon, Color.ParseColor("#000000").ToArgb),
                (row.LeftIcon.ImageResource, row.LeftIcon.ColorFilter)));
        }
    }
}
