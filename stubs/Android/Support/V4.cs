// Stand-in of the Android support library v4: fragments and their manager, the view pager and its fragment
// adapter, and the pull-to-refresh layout. Fragments follow their activity's lifecycle as on a phone.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.App
{
    using View = Android.Views.View;

    public class Fragment : Java.Lang.Object
    {
        public Bundle Arguments { get; set; }
        public FragmentActivity Activity { get; internal set; }
        public Context Context => Activity;
        public View View { get; internal set; }
        public FragmentManager FragmentManager { get; internal set; }
        public string Tag { get; internal set; }
        public bool IsAdded => Activity != null;
        public bool IsResumed { get; internal set; }
        public bool UserVisibleHint { get; set; } = true;
        /// <summary>
        /// Before the fragment is attached, or after it is detached, Activity is null and this
        /// throws NullReferenceException; the support library's Fragment throws
        /// IllegalStateException instead.
        /// </summary>
        public Resources Resources => Activity.Resources;

        public virtual void OnAttach(Context context) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }

        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
        public string GetText(int resId) => Resources.GetText(resId);
        public string GetString(int resId) => Resources.GetString(resId);
    }

    public class FragmentActivity : Activity
    {
        public FragmentActivity() { SupportFragmentManager = new FragmentManager(this); }

        public FragmentManager SupportFragmentManager { get; }

        protected override void OnCreate(Bundle savedInstanceState) { base.OnCreate(savedInstanceState); SupportFragmentManager.MoveTo(State); }
        protected override void OnStart() { base.OnStart(); SupportFragmentManager.MoveTo(State); }
        protected override void OnResume() { base.OnResume(); SupportFragmentManager.MoveTo(State); }
        protected override void OnPause() { base.OnPause(); SupportFragmentManager.MoveTo(State); }
        protected override void OnStop() { base.OnStop(); SupportFragmentManager.MoveTo(State); }
        protected override void OnDestroy() { base.OnDestroy(); SupportFragmentManager.MoveTo(State); }
    }

    /// <summary>Keeps an activity's fragments, each in its container view, at the activity's lifecycle state.</summary>
    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        readonly List<Fragment> fragments = new List<Fragment>();
        readonly Dictionary<Fragment, ActivityState> states = new Dictionary<Fragment, ActivityState>();
        readonly Dictionary<Fragment, ViewGroup> containers = new Dictionary<Fragment, ViewGroup>();
        readonly List<Action> pending = new List<Action>();
        ActivityState state;

        internal FragmentManager(FragmentActivity activity) { this.activity = activity; }

        public IList<Fragment> Fragments => fragments.ToList();

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public Fragment FindFragmentById(int id) => fragments.LastOrDefault(f => containers.TryGetValue(f, out var c) && c?.Id == id);
        public Fragment FindFragmentByTag(string tag) => fragments.LastOrDefault(f => f.Tag == tag);

        public bool ExecutePendingTransactions()
        {
            var run = pending.ToList();
            pending.Clear();
            run.ForEach(a => a());
            return run.Count > 0;
        }

        internal void Enqueue(IEnumerable<Action> operations)
        {
            pending.AddRange(operations);
            Device.Post(() => ExecutePendingTransactions());
        }

        internal void Add(Fragment fragment, ViewGroup container, string tag)
        {
            fragment.Tag = tag;
            fragment.FragmentManager = this;
            fragments.Add(fragment);
            containers[fragment] = container;
            states[fragment] = ActivityState.Initializing;
            Move(fragment, state);
        }

        internal void Add(Fragment fragment, int containerViewId, string tag) =>
            Add(fragment, containerViewId == 0 ? null : activity.FindViewById<ViewGroup>(containerViewId), tag);

        internal void Remove(Fragment fragment)
        {
            if (!fragments.Contains(fragment))
                return;
            Move(fragment, ActivityState.Destroyed);
            fragments.Remove(fragment);
            containers.Remove(fragment);
            states.Remove(fragment);
        }

        internal void MoveTo(ActivityState newState)
        {
            state = newState;
            foreach (var fragment in fragments.ToList())
                Move(fragment, newState);
        }

        void Move(Fragment f, ActivityState target)
        {
            var current = states[f];
            if (target == ActivityState.Initializing)
                return;
            if (current < ActivityState.Created && target >= ActivityState.Created)
            {
                f.Activity = activity;
                f.OnAttach(activity);
                // Every callback here gets a null savedInstanceState because the stub keeps no
                // saved state, unlike the library's FragmentManager, which passes the saved bundle
                // when a fragment is recreated.
                f.OnCreate(null);
                var container = containers[f];
                f.View = f.OnCreateView(new LayoutInflater(activity), container, null);
                if (f.View != null)
                {
                    container?.AddView(f.View);
                    f.OnViewCreated(f.View, null);
                }
                f.OnActivityCreated(null);
                current = states[f] = ActivityState.Created;
            }
            if (current < ActivityState.Started && target >= ActivityState.Started && target != ActivityState.Destroyed)
            {
                f.OnStart();
                current = states[f] = ActivityState.Started;
            }
            if (current < ActivityState.Resumed && target == ActivityState.Resumed)
            {
                f.OnResume();
                f.IsResumed = true;
                current = states[f] = ActivityState.Resumed;
            }
            if (current == ActivityState.Resumed && target != ActivityState.Resumed)
            {
                f.IsResumed = false;
                f.OnPause();
                current = states[f] = ActivityState.Started;
            }
            if (current == ActivityState.Started && (target < ActivityState.Started || target == ActivityState.Destroyed))
            {
                f.OnStop();
                current = states[f] = ActivityState.Created;
            }
            if (current == ActivityState.Created && target == ActivityState.Destroyed)
            {
                f.OnDestroyView();
                if (f.View != null)
                    f.View.Parent?.RemoveView(f.View);
                f.OnDestroy();
                f.OnDetach();
                f.View = null;
                f.Activity = null;
                states[f] = ActivityState.Destroyed;
            }
        }
    }

    /// <summary>Adds, replaces and removes fragments; Commit runs the changes on the main thread after the current
    /// message, CommitNow at once.</summary>
    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> operations = new List<Action>();

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);
        public FragmentTransaction Add(Fragment fragment, string tag) => Add(0, fragment, tag);

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            operations.Add(() => manager.Add(fragment, containerViewId, tag));
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            operations.Add(() =>
            {
                // Only fragments whose view sits in a parent with this id are removed. The
                // library's replace removes every fragment added to that container id, including
                // ones without a view.
                foreach (var old in manager.Fragments.Where(f => f.View?.Parent?.Id == containerViewId))
                    manager.Remove(old);
                manager.Add(fragment, containerViewId, tag);
            });
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            operations.Add(() => manager.Remove(fragment));
            return this;
        }

        /// <summary>
        /// Returns 0, where the library returns a negative number when there is no back stack
        /// entry. A second Commit queues the operations again, where the library throws.
        /// </summary>
        public int Commit()
        {
            manager.Enqueue(operations);
            return 0;
        }

        public int CommitAllowingStateLoss() => Commit();

        public void CommitNow() => operations.ForEach(a => a());
    }

    /// <summary>Pages that are fragments: GetItem makes the fragment of a page, which lives in the pager while the
    /// page is within the offscreen limit.</summary>
    public abstract class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager manager;
        readonly Dictionary<int, Fragment> pages = new Dictionary<int, Fragment>();

        protected FragmentStatePagerAdapter(FragmentManager fm) { manager = fm; }

        public abstract Fragment GetItem(int position);

        /// <summary>
        /// Adds the fragment directly and restores no Fragment.SavedState, unlike the library,
        /// which adds it in a transaction and restores a page's saved state.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            if (pages.TryGetValue(position, out var live))
                return live;
            var fragment = GetItem(position);
            pages[position] = fragment;
            manager.Add(fragment, container, null);
            return fragment;
        }

        /// <summary>
        /// Removes the fragment at once and saves nothing for the page, where the library saves the
        /// fragment's state before removing it.
        /// </summary>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            pages.Remove(position);
            manager.Remove((Fragment)@object);
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object) => ((Fragment)@object).View == view;
    }
}

namespace Android.Support.V4.View
{
    using View = Android.Views.View;

    public abstract class PagerAdapter : Java.Lang.Object
    {
        public const int PositionUnchanged = -1;
        public const int PositionNone = -2;

        internal event Action Changed;

        public abstract int Count { get; }
        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);
        public abstract void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object);
        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);
        public virtual int GetItemPosition(Java.Lang.Object @object) => PositionUnchanged;
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    /// <summary>The support library's FragmentStatePagerAdapter, reachable from a file that imports Android.Support.V4.View
    /// but not Android.Support.V4.App (MainActivity's TabsAdapter).</summary>
    public abstract class FragmentStatePagerAdapter : Android.Support.V4.App.FragmentStatePagerAdapter
    {
        protected FragmentStatePagerAdapter(Android.Support.V4.App.FragmentManager fm) : base(fm) { }
    }

    /// <summary>Pages side by side, one shown; the pages within OffscreenPageLimit of the current one are kept.</summary>
    public class ViewPager : ViewGroup
    {
        readonly Dictionary<int, Java.Lang.Object> items = new Dictionary<int, Java.Lang.Object>();
        PagerAdapter adapter;
        int offscreenPageLimit = 1;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public int CurrentItem { get; private set; }

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                // A null adapter throws here and the old adapter stays subscribed. The library
                // accepts null, unregisters the old adapter and resets the current item to 0.
                adapter = value;
                adapter.Changed += DataSetChanged;
                Populate();
            }
        }

        public int OffscreenPageLimit
        {
            get => offscreenPageLimit;
            set { offscreenPageLimit = Math.Max(1, value); Populate(); }
        }

        /// <summary>The view of the page shown.</summary>
        public View CurrentPage => items.TryGetValue(CurrentItem, out var item)
            ? Enumerable.Range(0, ChildCount).Select(GetChildAt).FirstOrDefault(v => adapter.IsViewFromObject(v, item))
            : null;

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            // An out-of-range item is ignored here, where the library clamps it to the first or
            // last page.
            if (adapter == null || item < 0 || item >= adapter.Count || item == CurrentItem)
                return;
            CurrentItem = item;
            Populate();
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        void DataSetChanged()
        {
            // Only PositionNone is acted on. Any other returned position leaves the page at its
            // old key, where the library moves it to the new position.
            foreach (var entry in items.ToList())
                if (adapter.GetItemPosition(entry.Value) == PagerAdapter.PositionNone)
                {
                    items.Remove(entry.Key);
                    adapter.DestroyItem(this, entry.Key, entry.Value);
                }
            Populate();
        }

        void Populate()
        {
            if (adapter == null)
                return;
            for (int i = 0; i < adapter.Count; i++)
            {
                var keep = Math.Abs(i - CurrentItem) <= offscreenPageLimit;
                if (keep && !items.ContainsKey(i))
                    items[i] = adapter.InstantiateItem(this, i);
                else if (!keep && items.TryGetValue(i, out var item))
                {
                    items.Remove(i);
                    adapter.DestroyItem(this, i, item);
                }
            }
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }
}

namespace Android.Support.V4.Widget
{
    using Android.Widget;

    /// <summary>Pull to refresh: a pull raises Refresh and shows the spinner until Refreshing is set false.</summary>
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context) : base(context) { }
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler Refresh;

        public bool Refreshing { get; set; }

        /// <summary>The spinner's colours (ARGB).</summary>
        public int[] ColorScheme { get; private set; } = new int[0];

        public void SetColorSchemeColors(params int[] colors) => ColorScheme = colors;

        public void SetColorSchemeResources(params int[] colorResIds) =>
            ColorScheme = colorResIds.Select(id => (int)Context.Resources.GetColor(id)).ToArray();

        /// <summary>The user's pull.</summary>
        public void Pull()
        {
            // A pull while Refreshing is already true still raises Refresh here; the library
            // ignores the gesture while refreshing.
            Refreshing = true;
            Refresh?.Invoke(this, EventArgs.Empty);
        }
    }
}
