/*
 * Runs the dashboard: a navigation drawer, a toolbar, a floating search view and a four-tab
 * ViewPager fed by TabsAdapter. Search suggestions come from SuggestionHelper. Picking one stores
 * an "id=" filter string in a per-tab field, then either applies it to the current tab's fragment
 * or switches tabs. When it switches, the PageSelected handler applies the stored filter while the
 * search view is still visible. isFiltered marks a suggestion-driven switch so PageSelected does
 * not first hide the search view and clear its query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.Support.Design.Widget;
using Android.Support.V4.Content.Res;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using CynoTro;
using CynoTro.BusinessLogic;
using CynoTro.Droid;
using CynoTro.ViewModels;
using FloatingSearchViews;
using FloatingSearchViews.Suggestions;
using FloatingSearchViews.Suggestions.Models;
using FloatingSearchViews.Utils;
using Firebase.Iid;
using Newtonsoft.Json.Linq;
using Android.Content;
using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;
using Java.Interop;

namespace CynoTro.Droid
{
    [Activity(Label = "@string/dashboard_title", Icon = "@drawable/applogo", LaunchMode = LaunchMode.SingleTask, ConfigurationChanges = ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : BaseActivity,NavigationView.IOnNavigationItemSelectedListener
    {
        /// <summary>
        /// Per-tab filter strings of the form "id=" plus a suggestion id; an empty string means the
        /// tab shows its full list.
        /// </summary>
        private string newssendid;
        private string gallerysendid;
        private string groupsendid;
        private string fixturesendid;
        private string venuesendid;
        /// <summary>
        /// Built once in OnCreate; both PageSelected and the Back handler use it to look up the
        /// fragment at a pager position.
        /// </summary>
        private TabsAdapter adapter;

        private DrawerLayout drawerL;
        private NavigationView navigationView;
        private Android.Support.V7.Widget.Toolbar toolBar;
        private ActionBarDrawerToggle actionBarToggle;
        private ImageButton fab;

        private FloatingSearchView floatingSearch;

        private MockDataStore localdb;
        /// <summary>
        /// Holds the same list object as adapter.fragments, so it reflects whatever GetItem adds to
        /// it.
        /// </summary>
        List<Android.Support.V4.App.Fragment> lstFrags;
        /// <summary>
        /// Set true by showSearchResultAction just before a tab switch, and set back to false once
        /// the destination tab has applied its filter.
        /// </summary>
        bool isFiltered = false;

        Intent predictintent;

        // search query
        String mLastQuery = "";

        //suggestion helper
        private SuggestionHelper suggestionHelper;

        //clouddatastore
        private CloudDataStore cloudDataStore;

        protected override int LayoutResource => Resource.Layout.dashboard;
        /// <summary>
        /// Static, so it refers to the pager of the most recently created MainActivity.
        /// </summary>
        public static ViewPager pager { get; set; }
        /// <summary>
        /// Static copy of the Firebase instance token read in OnCreate.
        /// </summary>
        public static string fcm_token { get; set; }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            cloudDataStore = new CloudDataStore();
            // The token and device id are passed to CloudDataStore on every creation of the
            // activity. The call is not awaited, so the catch only sees exceptions thrown before
            // its first await.
            fcm_token = FirebaseInstanceId.Instance.Token;
            try
            {
                cloudDataStore.sendFCMidAsync(true, fcm_token, HelperFunctions.getdeviceid(this));
            }catch (Exception)
            {
                
            }

            //suggestion helper
            suggestionHelper = new SuggestionHelper();

            //floatingactionbutton
            localdb = new MockDataStore();
            // The gear button opens FanGearActivity.
            fab = FindViewById<ImageButton>(Resource.Id.fan_gear_button);
            fab.Click += delegate {

                Intent intent = new Intent(this,typeof(FanGearActivity));
                StartActivity(intent);
            };

            //predict intnet
            predictintent = new Intent(this, typeof(PredictionActivity));

            //floating search view
            floatingSearch = FindViewById<FloatingSearchView>(Resource.Id.floating_search_view);
            floatingSearch.BringToFront();
            // Clearing the box (a non-empty old query becoming empty) shows up to 50 history
            // entries. Any other change fetches fresh suggestions with a progress indicator around
            // the await.
            floatingSearch.QueryChange += async (sender, e) =>
            {

                // Example: deleting the last character of "a" has OldQuery "a" and NewQuery "", so
                // the list swaps to history. Typing "a" into an empty box takes the else branch.
                if (!string.IsNullOrEmpty(e.OldQuery) && string.IsNullOrEmpty(e.NewQuery))
                {
                    //this is for swapSuggestions is typed  nothing in query edit box
                    floatingSearch.SwapSuggestions(await suggestionHelper.GetHistoryAsync(this, 50));
                }
                else
                {
                    floatingSearch.ShowProgress();
                    IList<ISearchSuggestion> suggestions = await suggestionHelper.FindSuggestionsAsync(this, e.NewQuery, 10, 150);
                    floatingSearch.SwapSuggestions(suggestions);
                    floatingSearch.HideProgress();
                }
            };
            //listen for when suggestions list or search action is expanded 
            floatingSearch.Focus += async (sender, e) => floatingSearch.SwapSuggestions(await suggestionHelper.GetHistoryAsync(this, 50));
//listen for when user clears focus from the search view
floatingSearch.FocusCleared += (sender, e) =>
            {
                //set the title of the bar so that when focus is returned a new query begins
                 if (mLastQuery == "")
                {
                    // mLastQuery is empty only when the user left without choosing a suggestion.
                    // Hiding the view then also drops any stored tab filters, so later tab
                    // switches show full lists.
                    floatingSearch.Visibility = ViewStates.Gone;
                    //reset search id variables everytime user clears search
                    newssendid = "";
                    groupsendid = "";
                    fixturesendid = "";
                    venuesendid = "";
                }
                // Putting mLastQuery back as title and text keeps a chosen suggestion shown after
                // focus leaves.
                floatingSearch.SetSearchBarTitle(mLastQuery);
                //you can also set setSearchText(...) to make keep the query there when not focused and when focus returns
                floatingSearch.SetSearchText(mLastQuery);
            };

            // Styles each suggestion row as it is bound. History rows get a black history icon,
            // other rows get none, and both use 36% icon opacity.
            floatingSearch.BindSuggestion += (sender, e) =>
            {
                // The cast requires every suggestion handed to the view to be a SearchSuggestions
                // instance.
                var currentsearch = (SearchSuggestions)e.Item;
                string HighlightTextColor = "#000000";
                string QueryHightLightText = "#787878";
                if (currentsearch.IsHistory)
                {
                    e.LeftIcon.SetImageDrawable(ResourcesCompat.GetDrawable(Resources, Resource.Drawable.ic_history_black_24dp, null));
                    Util.SetIconColor(e.LeftIcon, Color.ParseColor(HighlightTextColor));
                    e.LeftIcon.Alpha = .36f;
                }
                else
                {
                    e.LeftIcon.Alpha = 0.36f;
                    e.LeftIcon.SetImageDrawable(null);
                }
                e.TextView.SetTextColor(Color.ParseColor(HighlightTextColor));

                string text = currentsearch.GetBody();
                if (string.IsNullOrEmpty(floatingSearch.Query))
                {
                    e.TextView.Text = text;
                }
                else
                {
                    //this highlight certain character within text like when type 'blom le 13' then 'le' will be highlighted
                    text = text.Replace(floatingSearch.Query, string.Format("<font color=\"{0}\">{1}</font>", QueryHightLightText, floatingSearch.Query));
                    e.TextView.TextFormatted = Html.FromHtml(text);
                }
            };

            // mLastQuery is set before ClearFocus so FocusCleared sees a non-empty value and
            // leaves the search view visible. That visibility is what lets PageSelected apply the
            // stored filter after showSearchResultAction switches tabs.
            floatingSearch.SuggestionClicked += async (sender, e) =>
            {
                mLastQuery = e.SearchSuggestion.GetBody();
                var model = (SearchSuggestions)e.SearchSuggestion;
                floatingSearch.SetSearchText(e.SearchSuggestion.GetBody());
                showSearchResultAction(model.SearchModel);
                floatingSearch.ClearFocus();
            };

            // Clearing the text does not reset the stored per-tab filter ids.
            floatingSearch.ClearSearchAction += (sender, e) =>
            {
                floatingSearch.ClearQuery();
            };

            toolBar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.my_toolbar);
            drawerL = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            // The toggle ties the drawer to the toolbar's menu icon. SyncState sets the icon to
            // match the drawer's current open or closed state.
            actionBarToggle = new ActionBarDrawerToggle(this, drawerL, toolBar, Resource.String.open, Resource.String.close);
            drawerL.AddDrawerListener(actionBarToggle);
            actionBarToggle.SyncState();

            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);
            navigationView.SetNavigationItemSelectedListener(this);

            adapter = new TabsAdapter(this, SupportFragmentManager);
            lstFrags = adapter.fragments;
            pager = FindViewById<ViewPager>(Resource.Id.viewpager);
            TabLayout tabLayout = FindViewById<TabLayout>(Resource.Id.tabs);
            pager.Adapter = adapter;

            tabLayout.SetupWithViewPager(pager);

            // With four tabs, a limit of 3 keeps every page alive from any position.
            // InstantiateItem therefore hands back the existing fragment instead of a new one.
            pager.OffscreenPageLimit = 3;
            tabLayout.TabMode = TabLayout.ModeScrollable;
            // Unless a suggestion triggered the switch, changing tabs closes the search view and
            // empties its query. Each tab's filter then follows from whether the view is still
            // visible.
            pager.PageSelected += (sender, args) =>
            {

                if (isFiltered == false)
                {
                    floatingSearch.ClearQuery();
                    floatingSearch.Visibility = ViewStates.Gone;
                }

                // Position 2 has no case below, so the prediction tab only gets BecameVisible.
                IFragmentVisible visibleFragment = adapter.InstantiateItem(pager, args.Position) as IFragmentVisible;
                switch (args.Position)
                {
                    // Example: choosing a GROUP with id 7 from tab 0 sets groupsendid to "id=7"
                    // and switches to tab 1. isFiltered is true, so the view stays visible and
                    // this case applies "id=7". A plain swipe instead hides the view and clears
                    // the filter.
                    case 1:
                        (visibleFragment as GroupsFragment).OnStart();
                        // OnStart is called by hand before the filter query is set on the groups
                        // fragment.
                        if (groupsendid != "" && floatingSearch.Visibility == ViewStates.Visible)
                        {
                            (visibleFragment as GroupsFragment).srch.SetQuery(groupsendid, true);
                            isFiltered = false;
                        }
                        else
                        {
                            (visibleFragment as GroupsFragment).srch.SetQuery("", true);
                            isFiltered = false;
                        }
                        break;
                    case 0:
                        if (fixturesendid != "" && floatingSearch.Visibility == ViewStates.Visible)
                        {
                            (visibleFragment as FixtureFragment).srch.SetQuery(fixturesendid, true);
                            isFiltered = false;
                        }
                        else
                        {
                            (visibleFragment as FixtureFragment).srch.SetQuery("", true);
                            isFiltered = false;
                        }
                        break;
                    case 3:
                        if (venuesendid != "" && floatingSearch.Visibility == ViewStates.Visible)
                        {
                            (visibleFragment as StadiumFragment).srch.SetQuery(venuesendid, true);
                            isFiltered = false;
                        }
                        else
                        {
                            (visibleFragment as StadiumFragment).srch.SetQuery("", true);
                            isFiltered = false;
                        }
                        break;
                }
                // BecameVisible runs after the filter query has been set.
                if (visibleFragment != null) visibleFragment.BecameVisible();
            };

            // Tapping the toolbar returns to the first tab.
            Toolbar.Click += delegate
            {
                pager.SetCurrentItem(0, true);
            };

            //handle menu clicks the same way as you would
            //in a regular activity
            Toolbar.MenuItemClick += (sender, e) =>
            {
                // Opening search resets mLastQuery. FocusCleared then hides the view again unless
                // a suggestion gets chosen.
                if (e.Item.ItemId == Resource.Id.menu_search)
                {
                    floatingSearch.BringToFront();
                    floatingSearch.Visibility = ViewStates.Visible;
                    mLastQuery = "";
                    floatingSearch.ClearQuery();
                    floatingSearch.SetSearchFocused(true);

                }
                else if (e.Item.ItemId == Resource.Id.menu_settings)
                {
                    Intent intentsetting = new Intent(this, typeof(SettingsActivity));
                    StartActivity(intentsetting);
                }
                else if (e.Item.ItemId == Resource.Id.menu_legal)
                {
                    Intent intentsetting = new Intent(this, typeof(LegalActivity));
                    StartActivity(intentsetting);
                }
            };
            // Replaces the home indicator with the white menu icon.
            SupportActionBar.SetHomeAsUpIndicator(Resource.Drawable.ic_menu_white);
        }
        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // Back is consumed only to close search and clear the current tab's filter; any other
            // key, and Back with no search open, goes to the base handler.
            if ((e.KeyCode == Keycode.Back) && (floatingSearch.Visibility == ViewStates.Visible))
            {
                floatingSearch.ClearQuery();
                floatingSearch.Visibility = ViewStates.Gone;
                // Each branch clears the stored id as well as the fragment's query, so a later
                // PageSelected cannot reapply the old filter. Tab 2 has nothing to clear.
                if (pager.CurrentItem == 0)
                {
                    var fixfrag = adapter.InstantiateItem(pager, 0) as FixtureFragment;
                    fixturesendid = "";
                    fixfrag.srch.SetQuery("", true);
                }
                else if (pager.CurrentItem == 1)
                {
                    var gfrag = adapter.InstantiateItem(pager, 1) as GroupsFragment;
                    groupsendid = "";
                    gfrag.srch.SetQuery("", true);
                }
                else if (pager.CurrentItem == 3)
                {
                    var sfrag = adapter.InstantiateItem(pager, 3) as StadiumFragment;
                    venuesendid = "";
                    sfrag.srch.SetQuery("", true);
                }
                return true;
            }

            return base.OnKeyDown(keyCode, e);
        }
        /// <summary>
        /// The suggestion's type selects the destination tab. If the pager is already on that tab,
        /// PageSelected will not fire, so the filter is applied here directly and isFiltered is
        /// reset.
        /// </summary>
        private void showSearchResultAction(SearchSuggestion result)
        {

            //search view action
            //the content that is sent through the search contains a '-' in it, for things that aren't fixtures this will not matter and the trim function will do nothing 
            //for fixtures we would need to get all of the information after the '-' which for our purpose is removed in the substring call 
            string modifiedtext = result.SuggestionType;
            isFiltered = true;
            // Example: "MATCH - 12" yields "MATCH", and a type with no '-' such as "VENUE" is used
            // as is.
            string resulttype = modifiedtext.Contains("-") ? modifiedtext.Substring(0, modifiedtext.IndexOf('-')).Trim() : modifiedtext;

            switch (resulttype)
            {

                case "NEWS":
                    // NEWS also goes to position 3, where the fragment is a StadiumFragment: there
                    // is no news tab, so the cast to BrowseFragment gives null and nothing is
                    // filtered. Switching tabs here only reads venuesendid, so this id goes unused.
                    newssendid = "id=" + result.SuggestionId;
                    if (pager.CurrentItem != 3)
                    {
                        pager.SetCurrentItem(3, false);
                    }
                    else
                    {
                        var newsfrag = adapter.InstantiateItem(pager, 3) as BrowseFragment;
                        newsfrag?.srch.SetQuery(newssendid, true);
                        isFiltered = false;
                    }

                    break;

                // A PHOTO suggestion changes no tab and applies no filter.
                case "PHOTO":
                    break;

                // GROUP results go to tab 1.
                case "GROUP":
                    groupsendid = "id=" + result.SuggestionId;
                    if (pager.CurrentItem != 1)
                    {
                        pager.SetCurrentItem(1, false);
                    }
                    else
                    {
                        var groupfrag = adapter.InstantiateItem(pager, 1) as GroupsFragment;
                        groupfrag.srch.SetQuery(groupsendid, true);
                        isFiltered = false;
                    }
                    break;

                // MATCH results go to tab 0.
                case "MATCH":
                    fixturesendid = "id=" + result.SuggestionId;
                    if (pager.CurrentItem != 0)
                    {
                        pager.SetCurrentItem(0, false);
                    }
                    else
                    {
                        var fixfrag = adapter.InstantiateItem(pager, 0) as FixtureFragment;
                        fixfrag.srch.SetQuery(fixturesendid, true);
                        isFiltered = false;
                    }
                    break;

                // VENUE results go to tab 3.
                case "VENUE":
                    venuesendid = "id=" + result.SuggestionId;
                    if (pager.CurrentItem != 3)
                    {
                        pager.SetCurrentItem(3, false);
                    }
                    else
                    {
                        var venuefrag = adapter.InstantiateItem(pager, 3) as StadiumFragment;
                        venuefrag.srch.SetQuery(venuesendid, true);
                        isFiltered = false;
                    }
                    break;
            }
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Item handling is left to the base class. The search, settings and legal items are
            // handled by the Toolbar.MenuItemClick handler in OnCreate.
            return base.OnOptionsItemSelected(item);
        }
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Inflates menu_home, which supplies the toolbar items handled in
            // Toolbar.MenuItemClick.
            MenuInflater.Inflate(Resource.Menu.menu_home, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Drawer items either move the pager (news to 1, fixtures to 0, predict to 2, browse to 3)
        /// or start another activity.
        /// </summary>
        public bool OnNavigationItemSelected(IMenuItem menuItem)
        {

            if (menuItem.ItemId == Resource.Id.nav_news)
            {
                pager.SetCurrentItem(1, true);

            }
            else if (menuItem.ItemId == Resource.Id.nav_fixtures)
            {
                pager.SetCurrentItem(0, true);

            }
            else if (menuItem.ItemId == Resource.Id.nav_setalarm)
            {
                Intent setalarmintent = new Intent(this, typeof(SetAlarmActivity));
                StartActivity(setalarmintent);

            }
            else if (menuItem.ItemId == Resource.Id.nav_browse)
            {
                pager.SetCurrentItem(3, true);

            }
            else if (menuItem.ItemId == Resource.Id.nav_settings)
            {
                Intent intentsetting = new Intent(this, typeof(SettingsActivity));
                StartActivity(intentsetting);

            }
            else if (menuItem.ItemId == Resource.Id.nav_legal)
            {
                Intent intentlegal = new Intent(this, typeof(LegalActivity));
                StartActivity(intentlegal);

            }
            else if (menuItem.ItemId == Resource.Id.nav_predict)
            {
                pager.SetCurrentItem(2, true);
            } else if (menuItem.ItemId == Resource.Id.nav_showalarms)
            {
                Intent showalarmentent = new Intent(this, typeof(MyAlarms));
                StartActivity(showalarmentent);
            }

            else if (menuItem.ItemId == Resource.Id.menu_mystats)
            {
                Intent statsintent = new Intent(this, typeof(PredictActivity));
                StartActivity(statsintent);
            }

            // The drawer closes after any item. Returning true tells NavigationView the item was
            // handled, so it is shown as selected.
            drawerL.CloseDrawer(GravityCompat.Start);
            return true;
        }
    }

    /// <summary>
    /// Supplies the dashboard tabs. Tab titles come from the sections string array, and the tab
    /// count is that array's length.
    /// </summary>
    class TabsAdapter : FragmentStatePagerAdapter
    {
        string[] titles;

        public List<Android.Support.V4.App.Fragment> fragments;
        public override int Count => titles.Length;

        public TabsAdapter(Android.Content.Context context, Android.Support.V4.App.FragmentManager fm) : base(fm)
        {
            titles = context.Resources.GetTextArray(Resource.Array.sections);
            fragments = new List<Android.Support.V4.App.Fragment>();
        }

        public override Java.Lang.ICharSequence GetPageTitleFormatted(int position)
        {
            return new Java.Lang.String(titles[position]);
        }

        /// <summary>
        /// Creates the fragment for a position: 0 fixtures, 1 groups, 2 prediction web view, 3
        /// stadiums. Any other position returns null.
        /// </summary>
        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            switch (position)
            {

                case 1:
                    fragments.Add(GroupsFragment.NewInstance());
                    return GroupsFragment.NewInstance();
                case 0:
                    fragments.Add(FixtureFragment.NewInstance());
                    return FixtureFragment.NewInstance();
                case 2:
                    fragments.Add(PredictionWebFragment.NewInstance());
                    return PredictionWebFragment.NewInstance();
                case 3:
                    fragments.Add(StadiumFragment.NewInstance());
                    return StadiumFragment.NewInstance();

            }


            return null;
        }

        /// <summary>
        /// PositionNone marks every page as changed, so the pager rebuilds its fragments whenever
        /// the adapter is notified of a data change.
        /// </summary>
        public override int GetItemPosition(Java.Lang.Object frag)
        {
            return PositionNone;
        }
    }


}
