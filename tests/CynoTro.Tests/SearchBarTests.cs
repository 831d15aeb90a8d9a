// The floating search bar (issue 4): the binding (002) on the JNI stand-in and the widget's Java side, with the
// app's SuggestionHelper and SearchSuggestions, handlers subscribed as MainActivity subscribes them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using CynoTro.BusinessLogic;
using CynoTro.ViewModels;
using FloatingSearchViews;
using FloatingSearchViews.Suggestions.Models;
using Xunit;
using Screen = com.arlib.floatingsearchview.FloatingSearchView;

namespace CynoTro.Tests
{
    public class SearchBarTests
    {
        const int HistoryIcon = 1;

        class TestContext : Context
        {
        }

        readonly Backend.BackendServer server = TestApp.Server;
        readonly FloatingSearchView bar;
        readonly Screen screen;
        readonly List<FloatingSearchView.QueryChangeEventArgs> changes = new List<FloatingSearchView.QueryChangeEventArgs>();
        readonly List<int> bound = new List<int>();
        ISearchSuggestion clicked;
        int clears, focusClears;

        public SearchBarTests()
        {
            // No main thread runs here: the handlers' awaits go on in the thread pool while a test waits.
            SynchronizationContext.SetSynchronizationContext(null);
            var context = new TestContext();
            var suggestionHelper = new SuggestionHelper();
            bar = new FloatingSearchView(context, null);
            screen = Screen.Of(bar);
            // As MainActivity.OnCreate subscribes them (MainActivity.cs:119-216).
            bar.QueryChange += async (sender, e) => {
                changes.Add(e);
                if (!string.IsNullOrEmpty(e.OldQuery) && string.IsNullOrEmpty(e.NewQuery))
                    bar.SwapSuggestions(await suggestionHelper.GetHistoryAsync(context, 50));
                else {
                    bar.ShowProgress();
                    IList<ISearchSuggestion> suggestions = await suggestionHelper.FindSuggestionsAsync(context, e.NewQuery, 10, 150);
                    bar.SwapSuggestions(suggestions);
                    bar.HideProgress();
                }
            };
            bar.Focus += async (sender, e) => bar.SwapSuggestions(await suggestionHelper.GetHistoryAsync(context, 50));
            bar.FocusCleared += (sender, e) => focusClears++;
            bar.BindSuggestion += (sender, e) => {
                var currentsearch = (SearchSuggestions) e.Item;
                e.LeftIcon.SetImageResource(currentsearch.IsHistory ? HistoryIcon : 0);
                e.TextView.Text = string.IsNullOrEmpty(bar.Query) ? currentsearch.GetBody() : currentsearch.GetBody().Replace(bar.Query, "<b>" + bar.Query + "</b>");
                bound.Add(e.ItemPosition);
            };
            bar.SuggestionClicked += (sender, e) => {
                clicked = e.SearchSuggestion;
                bar.SetSearchText(e.SearchSuggestion.GetBody());
                bar.ClearFocus();
            };
            bar.ClearSearchAction += (sender, e) => {
                clears++;
                bar.ClearQuery();
            };
        }

        [Fact]
        public void TypingShowsTheMatchingSuggestions()
        {
            ShowHistory();
            bound.Clear();

            screen.UserTypes("bra");

            var change = Assert.Single(changes);
            Assert.Equal(("", "bra"), (change.OldQuery, change.NewQuery));
            WaitFor(() => !screen.ProgressShown);
            Assert.Equal(new[] { "MATCH - Group E : Brazil vs Switzerland", "MATCH - Group E : Brazil vs Costa Rica",
                "MATCH - Group E : Serbia vs Brazil", "PHOTO : Final whistle cele<b>bra</b>tions" }, screen.Rows.Select(row => row.Body.Text));
            Assert.Equal(new[] { 0, 1, 2, 3 }, bound);
            Assert.All(screen.Rows, row => Assert.Equal(0, row.LeftIcon.ImageResource));
        }

        [Fact]
        public void FocusAndTheClearButtonShowTheHistoryUntilTheUserLeaves()
        {
            ShowHistory();
            screen.UserTypes("bra");
            WaitFor(() => !screen.ProgressShown);

            screen.UserTapsClear();

            Assert.Equal(1, clears);
            Assert.Equal(("bra", ""), (changes.Last().OldQuery, changes.Last().NewQuery));
            ShowsHistory();

            screen.UserLeaves();

            Assert.Equal(1, focusClears);
            Assert.Empty(screen.Rows);
        }

        [Fact]
        public void TappingASuggestionGivesItsSearchSuggestion()
        {
            ShowHistory();
            screen.UserTypes("bra");
            WaitFor(() => !screen.ProgressShown);

            screen.UserTapsSuggestion(1);

            var suggestion = Assert.IsType<SearchSuggestions>(clicked);
            Assert.Equal("24", suggestion.SearchModel.SuggestionId);
            Assert.Equal("MATCH - Group E : Brazil vs Costa Rica", bar.Query);
            Assert.Equal(1, focusClears);
        }

        [Fact]
        public void TheBarShowsWhatItIsGiven()
        {
            bar.SetSearchText("Germany");
            bar.SetSearchBarTitle("Group F");
            bar.ShowProgress();

            Assert.Equal(("Germany", "Group F", true), (bar.Query, screen.Title, screen.ProgressShown));
            Assert.Empty(changes);

            bar.HideProgress();
            bar.ClearQuery();

            Assert.Equal(("", false), (bar.Query, screen.ProgressShown));
        }

        void ShowHistory()
        {
            screen.UserTapsBar();
            ShowsHistory();
        }

        void ShowsHistory()
        {
            WaitFor(() => screen.Rows.Count > 0 && screen.Rows.All(row => row.LeftIcon.ImageResource == HistoryIcon));
            Assert.Equal((50, "MATCH - Group A : Russia vs Saudi Arabia"), (screen.Rows.Count, screen.Rows[0].Body.Text));
        }

        static void WaitFor(Func<bool> condition) => Assert.True(SpinWait.SpinUntil(condition, 5000));
    }
}
