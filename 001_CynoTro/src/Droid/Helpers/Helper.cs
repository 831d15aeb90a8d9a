/*
 * Three small Android hooks: a grid span lookup that gives every position two spans, a
 * RecyclerView scroll listener, and a WebView client that keeps link navigation in the same
 * WebView.
 */
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace CynoTro.Droid.Helpers
{
    public class SpanLookupHelper : GridLayoutManager.SpanSizeLookup
    {
        public override int GetSpanSize(int position)
        {
            return 2;
        }
    }
    public class RecyclerScroll : RecyclerView.OnScrollListener
    {
        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {

            base.OnScrolled(recyclerView, dx, dy);
            recyclerView.CanScrollVertically(1);
        }
    }
    public class WebVClient : Android.Webkit.WebViewClient
    {
        public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, Android.Webkit.IWebResourceRequest request)
        {
            // The link's URL is loaded into this same view, and returning true tells the WebView
            // the load was handled here.
            view.LoadUrl(request.Url.ToString());
            return true;
        }

        public override void OnPageFinished(Android.Webkit.WebView view, string url)
        {
            view.LoadUrl("javascript:document.getElementsByClassName('example')");
        }
    }

}
