// Stand-in of the Android system: menus (android.view.Menu, MenuItem, MenuInflater) and the activity's options
// menu. A menu inflated from the app's menu XML holds its items; the toolbar or the navigation drawer that shows a
// menu shows each item as a view with the item's id, which a tap selects.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public partial interface IMenuItem
    {
        string Title { get; }
    }

    public interface IMenu : Android.Runtime.IJavaObject
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem FindItem(int id);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        void Clear();
    }

    /// <summary>The items of a menu, in order.</summary>
    public class Menu : Java.Lang.Object, IMenu
    {
        readonly List<MenuItem> items = new List<MenuItem>();

        public int Size() => items.Count;
        public IMenuItem GetItem(int index) => items[index];
        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItem(itemId, title);
            items.Add(item);
            return item;
        }

        public void Clear() => items.Clear();

        public IEnumerable<MenuItem> Items => items;
    }

    public class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int itemId, string title)
        {
            ItemId = itemId;
            Title = title;
        }

        public int ItemId { get; }
        public string Title { get; }
    }

    /// <summary>Reads a menu of the app (Resources/menu/NAME.xml): each item element (also inside a group) gives an
    /// item with its android:id and android:title.</summary>
    public class MenuInflater : Java.Lang.Object
    {
        readonly Context context;

        public MenuInflater(Context context) { this.context = context; }

        public void Inflate(int menuRes, IMenu menu)
        {
            var resources = context.Resources;
            foreach (var item in resources.OpenXml("menu", resources.NameOf(menuRes).name).Root.Descendants("item"))
            {
                var attrs = new XmlAttributeSet(item);
                menu.Add(0, resources.IdOf(attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "id")), 0,
                    resources.ResolveText(attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "title")));
            }
        }
    }

    /// <summary>A menu item as a view: a tap selects the item.</summary>
    public class MenuItemView : Android.Widget.TextView
    {
        public MenuItemView(Context context, IMenuItem item) : base(context)
        {
            Item = item;
            Id = item.ItemId;
            Text = item.Title;
        }

        public IMenuItem Item { get; }
    }
}

namespace Android.App
{
    using Android.Views;

    public partial class Activity
    {
        public MenuInflater MenuInflater => new MenuInflater(this);

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;
    }
}
