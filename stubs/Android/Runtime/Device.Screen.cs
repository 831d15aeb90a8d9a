// Stand-in of the Android system: the touch screen. Finds views by their id's name (and row of a list), taps them,
// types into them, presses Back, pulls to refresh, swipes a pager; and prints the screen as text: the top
// activity's title and its visible views with id, type and text, list rows as bound, open dialogs, the
// notification shade.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Android.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Android.Runtime
{
    public static partial class Device
    {
        /// <summary>The views on the screen: the newest dialog's, else the top activity's.</summary>
        static View Layer() =>
            (View)Dialogs.LastOrDefault()?.ContentFrame ?? Top?.ContentFrame ?? throw new InvalidOperationException("No activity on the screen.");

        /// <summary>A view and the visible views under it (a pager shows its current page only).</summary>
        public static IEnumerable<View> Shown(View view)
        {
            if (view.Visibility != ViewStates.Visible)
                yield break;
            yield return view;
            var children = view is ViewPager pager ? new[] { pager.CurrentPage }.Where(p => p != null)
                : view is ViewGroup group ? Enumerable.Range(0, group.ChildCount).Select(group.GetChildAt)
                : Enumerable.Empty<View>();
            foreach (var child in children)
                foreach (var shown in Shown(child))
                    yield return shown;
        }

        static string IdName(View view) =>
            view.Id > 0 && Resources.IdOf("Id", SafeName(view.Id)) == view.Id ? SafeName(view.Id) : null;

        static string SafeName(int id)
        {
            try { return Resources.NameOf(id).name; }
            catch (Content.Res.Resources.NotFoundException) { return null; }
        }

        /// <summary>A visible view by its id's name; with a row, the one in that row of a list (the row itself when the
        /// name is the list's or empty; "list/id" looks in that list only).</summary>
        public static View Find(string id, int row = -1) => Run(() =>
        {
            var shown = Shown(Layer()).ToList();
            if (row < 0)
                return shown.FirstOrDefault(v => IdName(v) == id) ?? throw new ArgumentException("No view " + id + " on the screen.");
            var inList = id.Contains('/') ? id.Substring(0, id.IndexOf('/')) : null;
            var path = id;
            id = id.Substring(id.IndexOf('/') + 1);
            foreach (var list in shown.OfType<RecyclerView>())
            {
                if (row >= list.Rows.Count || inList != null && IdName(list) != inList)
                    continue;
                var item = list.Rows[row].ItemView;
                if (string.IsNullOrEmpty(id) || IdName(list) == id)
                    return item;
                var found = Shown(item).FirstOrDefault(v => IdName(v) == id);
                if (found != null)
                    return found;
            }
            throw new ArgumentException("No view " + path + " in row " + row + " on the screen.");
        });

        static void Act(View view, Action<View> action)
        {
            Run(() => action(view));
            Idle();
        }

        public static void Tap(string id, int row = -1) => Act(Find(id, row), v =>
        {
            if (!v.Enabled)
                throw new InvalidOperationException(id + " is disabled.");
            v.PerformClick();
        });

        public static void LongTap(string id, int row = -1) => Act(Find(id, row), v => v.PerformLongClick());

        /// <summary>Types into a text field or search box; a date picker takes yyyy-MM-dd, a time picker HH:mm.</summary>
        public static void Type(string id, string text, int row = -1) => Act(Find(id, row), v =>
        {
            switch (v)
            {
                case SearchView search: search.SetQuery(text, false); break;
                case TextView field: field.Type(text); break;
                case DatePicker date:
                    var d = DateTime.ParseExact(text, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    date.UpdateDate(d.Year, d.Month - 1, d.Day);
                    break;
                case TimePicker time:
                    var t = TimeSpan.ParseExact(text, @"h\:mm", CultureInfo.InvariantCulture);
                    time.Hour = t.Hours;
                    time.Minute = t.Minutes;
                    break;
                default: throw new InvalidOperationException(id + " takes no text.");
            }
        });

        /// <summary>Submits a search box's query (the keyboard's search key).</summary>
        public static void Submit(string id) => Act(Find(id), v => ((SearchView)v).SetQuery(((SearchView)v).Query, true));

        public static void Pull(string id) => Act(Find(id), v => ((SwipeRefreshLayout)v).Pull());

        public static void Swipe(string id, int page) => Act(Find(id), v => ((ViewPager)v).SetCurrentItem(page, true));

        /// <summary>The Back key: cancels the newest dialog, else goes to the top activity (OnKeyDown, then OnKeyUp,
        /// which goes back when the press was tracked).</summary>
        public static void Back()
        {
            Run(() =>
            {
                var dialog = Dialogs.LastOrDefault();
                if (dialog != null)
                {
                    if (dialog.Cancelable)
                        dialog.Cancel();
                    return;
                }
                var top = Top ?? throw new InvalidOperationException("No activity on the screen.");
                var down = new KeyEvent(KeyEventActions.Down, Keycode.Back);
                top.OnKeyDown(Keycode.Back, down);
                var up = new KeyEvent(KeyEventActions.Up, Keycode.Back);
                if (down.IsTracking)
                    up.StartTracking();
                top.OnKeyUp(Keycode.Back, up);
            });
            Idle();
        }

        /// <summary>Moves the clock on and waits for what it sets off.</summary>
        public static void Wait(TimeSpan by)
        {
            MoveClock(by);
            Idle();
        }

        /// <summary>The screen as text.</summary>
        public static string Screen() => Run(() =>
        {
            var text = new StringBuilder();
            var top = Top;
            if (top == null)
                text.AppendLine("(home screen)");
            else
            {
                text.AppendLine("== " + top.Title + " (" + top.GetType().Name + ")");
                Print(top.ContentFrame, text, 1);
            }
            foreach (var dialog in Dialogs)
            {
                text.AppendLine("-- dialog " + dialog.Title + (dialog is AlertDialog alert && alert.Message != null ? ": " + alert.Message : ""));
                Print(dialog.ContentFrame, text, 1);
            }
            var shade = NotificationManager.FromContext(null).Shade;
            if (shade.Count > 0)
            {
                text.AppendLine("-- notifications");
                foreach (var n in shade)
                    text.AppendLine("  " + n.Key + ": " + n.Value);
            }
            return text.ToString();
        });

        static void Print(View view, StringBuilder text, int depth)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            var line = Describe(view);
            if (line != null)
                text.Append(' ', depth * 2).AppendLine(line);
            var inner = line != null ? depth + 1 : depth;
            foreach (var extra in Describer?.Invoke(view) ?? Enumerable.Empty<string>())
                text.Append(' ', inner * 2).AppendLine(extra);
            if (view is RecyclerView list)
                for (int i = 0; i < list.Rows.Count; i++)
                {
                    text.Append(' ', inner * 2).AppendLine("[" + i + "]");
                    Print(list.Rows[i].ItemView, text, inner + 1);
                }
            else if (view is ViewPager pager)
            {
                if (pager.CurrentPage != null)
                    Print(pager.CurrentPage, text, inner);
            }
            else if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    Print(group.GetChildAt(i), text, inner);
        }

        /// <summary>One view's line, or null for a plain layout with nothing to show.</summary>
        static string Describe(View view)
        {
            var id = IdName(view);
            string state = null;
            switch (view)
            {
                case SearchView search: state = "\"" + search.Query + "\""; break;
                case CompoundButton check: state = "\"" + check.Text + "\" " + (check.Checked ? "on" : "off"); break;
                case TextView textView: state = "\"" + textView.Text + "\"" + (textView.TypefaceStyle != Graphics.TypefaceStyle.Normal ? " " + textView.TypefaceStyle.ToString().ToLowerInvariant() : ""); break;
                case ImageView image:
                    state = image.ImageSource != null ? "<" + image.ImageSource + ">" : image.ImageResource != 0 ? "[" + SafeName(image.ImageResource) + "]" : null;
                    break;
                case RecyclerView list: state = list.Rows.Count + " rows"; break;
                case SwipeRefreshLayout refresh: state = refresh.Refreshing ? "refreshing" : null; break;
                case Toolbar toolbar: state = "\"" + toolbar.Title + "\""; break;
                case ViewPager pager: state = "page " + pager.CurrentItem; break;
                case DatePicker date: state = date.DateTime.ToString("yyyy-MM-dd"); break;
                case TimePicker time: state = time.Hour.ToString("00") + ":" + time.Minute.ToString("00"); break;
                case Webkit.WebView web: state = web.Url == null ? null : "<" + web.Url + "> \"" + web.Title + "\"" + (web.Links.Count > 0 ? " links: " + string.Join(", ", web.Links.Select(l => l.Key)) : ""); break;
            }
            if (id == null && state == null && !(view is ProgressBar))
                return null;
            return view.GetType().Name + (id != null ? " #" + id : "") + (state != null ? " " + state : "");
        }
    }
}
