// Stand-in of the Android system: android.webkit. The web view keeps the address it shows and its history and tells
// its client of each page; it fetches nothing yet (a page load through the host map is a later part of the stand-in).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Webkit
{
    public interface IWebResourceRequest
    {
        Android.Net.Uri Url { get; }
    }

    public enum CacheModes
    {
        Default = -1,
        Normal = 0,
        CacheElseNetwork = 1,
        NoCache = 2,
        CacheOnly = 3,
    }

    public class WebSettings : Java.Lang.Object
    {
        public CacheModes CacheMode { get; set; } = CacheModes.Default;
        public bool LoadsImagesAutomatically { get; set; } = true;
        public bool JavaScriptEnabled { get; set; }
        public bool AllowContentAccess { get; set; } = true;
        public bool DomStorageEnabled { get; set; }
        public LayoutAlgorithm Algorithm { get; private set; }
        public bool SmoothTransition { get; private set; }

        public void SetLayoutAlgorithm(LayoutAlgorithm l) => Algorithm = l;
        public void SetEnableSmoothTransition(bool enable) => SmoothTransition = enable;

        public enum LayoutAlgorithm
        {
            Normal = 0,
            SingleColumn = 1,
            NarrowColumns = 2,
        }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;
        public virtual void OnPageStarted(WebView view, string url, Android.Graphics.Bitmap favicon) { }
        public virtual void OnPageFinished(WebView view, string url) { }
        public virtual void OnLoadResource(WebView view, string url) { }
        public virtual void OnPageCommitVisible(WebView view, string url) { }
        public virtual void OnReceivedLoginRequest(WebView view, string realm, string account, string args) { }
    }

    public class WebView : ViewGroup
    {
        readonly List<string> history = new List<string>();
        int index = -1;
        WebViewClient client = new WebViewClient();

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public WebSettings Settings { get; } = new WebSettings();
        public string Url => index >= 0 ? history[index] : null;
        public string OriginalUrl => Url;

        public void SetWebViewClient(WebViewClient client) => this.client = client ?? new WebViewClient();

        public void LoadUrl(string url) => Navigate(url, true);
        public void PostUrl(string url, byte[] postData) => Navigate(url, true);
        public void Reload() { if (Url != null) Navigate(Url, false); }
        public bool CanGoBack() => index > 0;
        public bool CanGoForward() => index < history.Count - 1;
        public void GoBack() { if (CanGoBack()) Navigate(history[--index], false); }
        public void GoForward() { if (CanGoForward()) Navigate(history[++index], false); }
        public void ClearCache(bool includeDiskFiles) { }

        public void ClearHistory()
        {
            var current = Url;
            history.Clear();
            index = -1;
            if (current != null)
            {
                history.Add(current);
                index = 0;
            }
        }

        void Navigate(string url, bool record)
        {
            if (url.StartsWith("javascript:"))
                return;
            if (record)
            {
                history.RemoveRange(index + 1, history.Count - index - 1);
                history.Add(url);
                index = history.Count - 1;
            }
            client.OnPageStarted(this, url, null);
            client.OnPageFinished(this, url);
        }
    }

    public class CookieManager : Java.Lang.Object
    {
        readonly Dictionary<string, string> cookies = new Dictionary<string, string>();

        public static CookieManager Instance { get; } = new CookieManager();

        public string GetCookie(string url) => cookies.TryGetValue(new Uri(url).Host, out var c) ? c : null;
        public void SetCookie(string url, string value) => cookies[new Uri(url).Host] = value;
        public void RemoveAllCookie() => cookies.Clear();
    }
}
