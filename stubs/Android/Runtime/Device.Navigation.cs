// Stand-in of the Android system: the touch screen on a screen's navigation: the toolbar's navigation button (a drawer
// toggle's icon), the tabs of a tab layout; and the print of views whose state lives outside this system (a library's
// Java side, such as the search bar's), which the device program describes.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;

namespace Android.Runtime
{
    public static partial class Device
    {
        /// <summary>Lines that tell the state of a view this system cannot read (null for any other view); the
        /// screen print shows them under the view's line.</summary>
        public static Func<View, IEnumerable<string>> Describer { get; set; }

        /// <summary>A tap on the navigation button of the toolbar on the screen (opens or closes the drawer).</summary>
        public static void Drawer() => Act(Run(() => Shown(Layer()).OfType<Toolbar>().FirstOrDefault())
            ?? throw new ArgumentException("No toolbar on the screen."), v => ((Toolbar)v).PerformNavigationClick());

        /// <summary>A tap on a tab of a tab layout.</summary>
        public static void Tab(string id, int position) => Act(Find(id), v =>
            ((v as TabLayout)?.GetTabAt(position) ?? throw new ArgumentException("No tab " + position + " in " + id)).View.PerformClick());
    }
}
