// Stand-in of the Android support libraries (v4, v7 appcompat, design): the navigation of a screen. The toolbar's
// options menu and navigation button, the drawer layout and its toggle, the navigation view (a drawer's menu) and
// the tab layout of a view pager. Menu items and tabs are shown as child views, which a tap selects.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V7.Widget
{
    using View = Android.Views.View;

    public partial class Toolbar
    {
        readonly Menu menu = new Menu();
        Activity activity;

        public IMenu Menu => menu;

        /// <summary>A menu item tapped; without a handler the item goes to the activity's OnOptionsItemSelected,
        /// as the action bar's own listener does until the app sets one.</summary>
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        /// <summary>The navigation button (the drawer toggle's icon) tapped.</summary>
        public event EventHandler NavigationClick;

        /// <summary>The navigation button's description, as a drawer toggle sets it ("open" or "close").</summary>
        public string NavigationContentDescription { get; set; }

        public void PerformNavigationClick() => NavigationClick?.Invoke(this, EventArgs.Empty);

        /// <summary>The activity's options menu (OnCreateOptionsMenu), shown as item views in the toolbar.</summary>
        internal void ShowOptionsMenu(Activity owner)
        {
            activity = owner;
            menu.Clear();
            foreach (var shown in Enumerable.Range(0, ChildCount).Select(GetChildAt).OfType<MenuItemView>().ToList())
                RemoveView(shown);
            if (!owner.OnCreateOptionsMenu(menu))
                return;
            foreach (var item in menu.Items)
            {
                var view = new MenuItemView(Context, item);
                view.Click += (s, e) =>
                {
                    if (MenuItemClick != null)
                        MenuItemClick(this, new MenuItemClickEventArgs(true, item));
                    else
                        activity.OnOptionsItemSelected(item);
                };
                AddView(view);
            }
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item)
            {
                Handled = handled;
                Item = item;
            }

            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }
    }
}

namespace Android.Support.V4.View
{
    public static class GravityCompat
    {
        public const int Start = 0x00800003;
        public const int End = 0x00800005;
    }
}

namespace Android.Support.V4.Widget
{
    using View = Android.Views.View;

    /// <summary>A layout with a drawer: the child whose android:layout_gravity is start (or left). A closed drawer
    /// is invisible, as Android's layout leaves it; opening and closing tell the drawer listeners.</summary>
    public class DrawerLayout : ViewGroup
    {
        readonly List<IDrawerListener> listeners = new List<IDrawerListener>();
        View drawer;

        public DrawerLayout(Context context) : base(context) { }
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public override void AddView(View child)
        {
            base.AddView(child);
            var gravity = child.Attributes?.GetAttributeValue(XmlAttributeSet.AndroidNs, "layout_gravity");
            if (gravity == "start" || gravity == "left")
            {
                drawer = child;
                child.Visibility = ViewStates.Invisible;
            }
        }

        public void AddDrawerListener(IDrawerListener listener) => listeners.Add(listener);
        public void RemoveDrawerListener(IDrawerListener listener) => listeners.Remove(listener);

        public bool IsDrawerOpen(int gravity) => drawer?.Visibility == ViewStates.Visible;

        public void OpenDrawer(int gravity)
        {
            if (drawer == null || IsDrawerOpen(gravity))
                return;
            drawer.Visibility = ViewStates.Visible;
            listeners.ForEach(l => l.OnDrawerOpened(drawer));
        }

        public void CloseDrawer(int gravity)
        {
            if (drawer == null || !IsDrawerOpen(gravity))
                return;
            drawer.Visibility = ViewStates.Invisible;
            listeners.ForEach(l => l.OnDrawerClosed(drawer));
        }

        public interface IDrawerListener : IJavaObject
        {
            void OnDrawerOpened(View drawerView);
            void OnDrawerClosed(View drawerView);
        }
    }
}

namespace Android.Support.V7.App
{
    using Android.Support.V4.View;
    using Android.Support.V4.Widget;
    using View = Android.Views.View;

    /// <summary>Ties a drawer to the toolbar's navigation button: a tap opens the drawer, or closes it when open;
    /// the button's description follows the drawer.</summary>
    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.IDrawerListener
    {
        readonly DrawerLayout drawerLayout;
        readonly Android.Support.V7.Widget.Toolbar toolbar;
        readonly string open, close;

        public ActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, Android.Support.V7.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            this.drawerLayout = drawerLayout;
            this.toolbar = toolbar;
            open = activity.GetString(openDrawerContentDescRes);
            close = activity.GetString(closeDrawerContentDescRes);
            toolbar.NavigationClick += (s, e) =>
            {
                if (drawerLayout.IsDrawerOpen(GravityCompat.Start))
                    drawerLayout.CloseDrawer(GravityCompat.Start);
                else
                    drawerLayout.OpenDrawer(GravityCompat.Start);
            };
        }

        public void SyncState() => toolbar.NavigationContentDescription = drawerLayout.IsDrawerOpen(GravityCompat.Start) ? close : open;

        public void OnDrawerOpened(View drawerView) => SyncState();
        public void OnDrawerClosed(View drawerView) => SyncState();
    }
}

namespace Android.Support.Design.Widget
{
    using Android.Support.V4.View;
    using View = Android.Views.View;

    /// <summary>A drawer's menu: the menu its app:menu attribute names, each item a view that a tap selects.</summary>
    public class NavigationView : FrameLayout
    {
        public const string AppNs = "http://schemas.android.com/apk/res-auto";
        readonly Menu menu = new Menu();
        IOnNavigationItemSelectedListener listener;

        public NavigationView(Context context) : base(context) { }

        public NavigationView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var menuRes = (attrs as XmlAttributeSet)?.GetAttributeValue(AppNs, "menu");
            if (menuRes == null)
                return;
            new MenuInflater(context).Inflate(context.Resources.IdOf(menuRes), menu);
            foreach (var item in menu.Items)
            {
                var view = new MenuItemView(context, item);
                view.Click += (s, e) => listener?.OnNavigationItemSelected(item);
                AddView(view);
            }
        }

        public IMenu Menu => menu;

        public void SetNavigationItemSelectedListener(IOnNavigationItemSelectedListener listener) => this.listener = listener;

        public interface IOnNavigationItemSelectedListener : IJavaObject
        {
            bool OnNavigationItemSelected(IMenuItem menuItem);
        }
    }

    /// <summary>Tabs over a view pager: one tab a page, titled by the adapter; a tapped tab shows its page, and a
    /// page shown (a swipe) selects its tab. The selected tab's text is bold.</summary>
    public class TabLayout : FrameLayout
    {
        public const int ModeScrollable = 0;
        public const int ModeFixed = 1;
        readonly List<Tab> tabs = new List<Tab>();

        public TabLayout(Context context) : base(context) { }
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int TabMode { get; set; } = ModeFixed;
        public int TabCount => tabs.Count;
        public int SelectedTabPosition => tabs.FindIndex(t => t.IsSelected);

        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;

        public void SetupWithViewPager(ViewPager viewPager)
        {
            RemoveAllViews();
            tabs.Clear();
            for (int i = 0; i < viewPager.Adapter.Count; i++)
            {
                var tab = new Tab(this, viewPager, i, viewPager.Adapter.GetPageTitleFormatted(i)?.ToString());
                tabs.Add(tab);
                AddView(tab.View);
            }
            viewPager.PageSelected += (s, e) => Show(e.Position);
            Show(viewPager.CurrentItem);
        }

        void Show(int position)
        {
            foreach (var tab in tabs)
                tab.View.SetTypeface(null, tab.Position == position ? Android.Graphics.TypefaceStyle.Bold : Android.Graphics.TypefaceStyle.Normal);
        }

        public class Tab : Java.Lang.Object
        {
            readonly ViewPager pager;

            internal Tab(TabLayout parent, ViewPager pager, int position, string text)
            {
                this.pager = pager;
                Position = position;
                View = new TextView(parent.Context) { Text = text ?? "" };
                View.Click += (s, e) => Select();
            }

            public int Position { get; }
            public string Text => View.Text;
            public TextView View { get; }
            public bool IsSelected => pager.CurrentItem == Position;

            public void Select() => pager.SetCurrentItem(Position, true);
        }
    }
}
