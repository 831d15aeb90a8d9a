// Stand-in of the Android support library v4: android.support.v4.content.res.ResourcesCompat, a drawable of the app's
// resources (a placeholder standing for the resource; nothing is drawn).
using Android.Content.Res;
using Android.Graphics.Drawables;

namespace Android.Support.V4.Content.Res
{
    public static class ResourcesCompat
    {
        /// <summary>The drawable of a resource id; an id the app does not have throws NotFoundException.</summary>
        public static Drawable GetDrawable(Resources res, int id, Java.Lang.Object theme)
        {
            res.NameOf(id);
            return new Drawable { ResourceId = id };
        }
    }
}
