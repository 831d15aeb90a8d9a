using System;
using System.Linq;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using CynoTro.Droid;
using FloatingSearchViews;
using Xunit;
using Bar = com.arlib.floatingsearchview.FloatingSearchView;

namespace CynoTro.Tests
{
    /// <summary>
    /// The dashboard's floating search bar on MainActivity, started as DashboardTests start it: the binding (002) on
    /// the JNI stand-in and the widget's Java side, with the app's SuggestionHelper and SearchSuggestions and the
    /// backend replacement; the user's touches reach the bar on the device's main thread.
    /// </summary>
    public class SearchBarTests
    {
        readonly Backend.BackendServer server = TestApp.Server;
        readonly FloatingSearchView view;
        readonly Bar bar;

        public SearchBarTests()
        {
            view = DashboardTests.Launch().FindViewById<FloatingSearchView>(Resource.Id.floating_search_view);
            bar = Bar.Of(view);
            Device.Tap("menu_search");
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
            Touch(() => bar.UserTypes("bra"));

            Assert.Equal(new[] { "MATCH - Group E : Brazil vs Switzerland", "MATCH - Group E : Brazil vs Costa Rica", "MATCH - Group E : Serbia vs Brazil",
                "PHOTO : Final whistle celebrations" }, bar.Rows.Select(row => row.Body.Text));
            Assert.All(bar.Rows, row => Assert.Equal(0, row.LeftIcon.ImageResource));
            Assert.False(bar.ProgressShown);
        }

        [Fact]
        public void FocusAndTheClearButtonShowTheHistoryUntilTheUserLeaves()
        {
            ShowsHistory();
            Touch(() => bar.UserTypes("bra"));

            Touch(bar.UserTapsClear);

            Assert.Equal("", bar.Query);
            ShowsHistory();

            // Leaving a search that picked nothing closes the bar.
            Touch(bar.UserLeaves);

            Assert.Equal((ViewStates.Gone, ""), (view.Visibility, bar.Title));
            Assert.Empty(bar.Rows);
        }

        [Fact]
        public void TheBarShowsWhatItIsGiven()
        {
            Touch(bar.UserLeaves);
            Device.Run(() => {
                view.SetSearchText("Germany");
                view.SetSearchBarTitle("Group F");
                view.ShowProgress();
            });

            Assert.Equal(("Germany", "Group F", true), (view.Query, bar.Title, bar.ProgressShown));

            Device.Run(() => {
                view.HideProgress();
                view.ClearQuery();
            });

            Assert.Equal(("", false), (view.Query, bar.ProgressShown));
        }

        void ShowsHistory()
        {
            Assert.Equal((50, "MATCH - Group A : Russia vs Saudi Arabia"), (bar.Rows.Count, bar.Rows[0].Body.Text));
            Assert.All(bar.Rows, row => Assert.Equal((Resource.Drawable.ic_history_black_24dp, Color.ParseColor("#000000").ToArgb),
                (row.LeftIcon.ImageResource, row.LeftIcon.ColorFilter)));
        }
    }
}
