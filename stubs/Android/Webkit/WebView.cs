// Stand-in of the Android system: android.webkit. The web view loads its pages through the device's network (the host
// map) off the main thread: it sends the site's cookies, keeps the ones the site sets (CookieManager), follows redirects,
// and tells its client on the main thread of each URL reached. No browser engine: a page is its address, title, text and
// links (Device.TapLink taps one); no script runs and nothing is cached.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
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
        static readonly HttpClient http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, UseCookies = false });

        readonly List<Page> history = new List<Page>();
        int index = -1;
        int loads;  // the newest load's number: an older load still on its way stops
        WebViewClient client = new WebViewClient();

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public WebSettings Settings { get; } = new WebSettings();
        Page Current => index >= 0 ? history[index] : null;
        public string Url => Current?.Url;
        /// <summary>The address the page was asked for, before its redirects.</summary>
        public string OriginalUrl => Current?.OriginalUrl;
        public string Title => Current?.Title;
        /// <summary>Stand-in only: the page's text (its body without the markup).</summary>
        public string Text => Current?.Text;
        /// <summary>Stand-in only: the page's links (text, address).</summary>
        public IReadOnlyList<KeyValuePair<string, string>> Links => Current?.Links ?? new List<KeyValuePair<string, string>>();

        public void SetWebViewClient(WebViewClient client) => this.client = client ?? new WebViewClient();

        public void LoadUrl(string url) => Load(url, null, Add);
        public void PostUrl(string url, byte[] postData) => Load(url, postData, Add);
        public void Reload() { if (Current != null) Load(Current.Url, null, Replace(index)); }
        public bool CanGoBack() => index > 0;
        public bool CanGoForward() => index < history.Count - 1;
        public void GoBack() { if (CanGoBack()) Load(history[index - 1].Url, null, Replace(index - 1)); }
        public void GoForward() { if (CanGoForward()) Load(history[index + 1].Url, null, Replace(index + 1)); }
        public void ClearCache(bool includeDiskFiles) { }

        /// <summary>Forgets the pages before and after the one shown.</summary>
        public void ClearHistory()
        {
            var current = Current;
            history.Clear();
            index = -1;
            if (current != null)
                Add(current);
        }

        /// <summary>A tap on the link with this text: the client may take the navigation over, else the page loads.</summary>
        internal void TapLink(string text)
        {
            var link = Links.FirstOrDefault(l => l.Key == text);
            if (link.Value == null)
                throw new ArgumentException("No link " + text + " on the page.");
            if (!client.ShouldOverrideUrlLoading(this, new Request(link.Value)))
                LoadUrl(link.Value);
        }

        void Add(Page page)
        {
            history.RemoveRange(index + 1, history.Count - index - 1);
            history.Add(page);
            index = history.Count - 1;
        }

        Action<Page> Replace(int at) => page =>
        {
            history[at] = page;
            index = at;
        };

        void Load(string url, byte[] postData, Action<Page> commit)
        {
            if (url.StartsWith("javascript:"))
                return;
            var load = ++loads;
            Device.BeginWork();
            Task.Run(async () =>
            {
                try
                {
                    var page = await Fetch(load, url, postData);
                    if (page != null)
                        Tell(load, () =>
                        {
                            commit(page);
                            foreach (var resource in new[] { page.Url }.Concat(page.Resources))
                                client.OnLoadResource(this, resource);
                            client.OnPageCommitVisible(this, page.Url);
                            client.OnPageFinished(this, page.Url);
                        });
                }
                finally
                {
                    Device.EndWork();
                }
            });
        }

        /// <summary>Requests the address and follows its redirects (a redirect the client takes over ends the load);
        /// a page that cannot be had is the error page.</summary>
        async Task<Page> Fetch(int load, string url, byte[] postData)
        {
            var original = url;
            try
            {
                for (var hop = 0; ; hop++)
                {
                    if (hop > 0 && Device.Run(() => load != loads || client.ShouldOverrideUrlLoading(this, new Request(url))))
                        return null;
                    var reached = url;
                    Tell(load, () => client.OnPageStarted(this, reached, null));
                    var request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, Android.Net.HostMap.Resolve(new System.Uri(url)));
                    if (postData != null)
                    {
                        request.Content = new ByteArrayContent(postData);
                        request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");
                    }
                    var cookie = CookieManager.Instance.GetCookie(url);
                    if (cookie != null)
                        request.Headers.Add("Cookie", cookie);
                    using (var response = await http.SendAsync(request))
                    {
                        if (response.Headers.TryGetValues("Set-Cookie", out var set))
                            foreach (var value in set)
                                CookieManager.Instance.SetCookie(url, value);
                        var status = (int)response.StatusCode;
                        if (status < 300 || status >= 400 || response.Headers.Location == null)
                            return new Page(url, original, await response.Content.ReadAsStringAsync());
                        url = new System.Uri(new System.Uri(url), response.Headers.Location).ToString();
                        if (status != 307 && status != 308)
                            postData = null;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Error("WebView", "Load failed for " + url + ": " + e.Message);
                return new Page(url, original, "<title>Webpage not available</title>" + WebUtility.HtmlEncode(e.Message));
            }
        }

        void Tell(int load, Action callback) => Device.Post(() =>
        {
            if (load == loads)
                callback();
        });

        class Request : Java.Lang.Object, IWebResourceRequest
        {
            public Request(string url) { Url = Android.Net.Uri.Parse(url); }
            public Android.Net.Uri Url { get; }
        }

        /// <summary>A page as the stand-in keeps it: its address, and title, text, links and resources from its HTML.</summary>
        class Page
        {
            static readonly Regex TitleTag = new Regex("<title>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            static readonly Regex Anchor = new Regex("<a\\s[^>]*href=\"([^\"]*)\"[^>]*>(.*?)</a>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            static readonly Regex Source = new Regex("\\ssrc=\"([^\"]*)\"", RegexOptions.IgnoreCase);
            static readonly Regex Markup = new Regex("<title>.*?</title>|<[^>]*>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            static readonly Regex Spaces = new Regex("\\s+");

            public readonly string Url, OriginalUrl, Title, Text;
            public readonly List<KeyValuePair<string, string>> Links;
            public readonly List<string> Resources;

            public Page(string url, string originalUrl, string html)
            {
                Url = url;
                OriginalUrl = originalUrl;
                var title = TitleTag.Match(html);
                Title = title.Success ? WebUtility.HtmlDecode(title.Groups[1].Value) : url;
                Text = Plain(html);
                Links = Anchor.Matches(html).Select(m => new KeyValuePair<string, string>(
                    Plain(m.Groups[2].Value), Absolute(m.Groups[1].Value))).ToList();
                Resources = Source.Matches(html).Select(m => Absolute(m.Groups[1].Value)).ToList();
            }

            static string Plain(string html) => WebUtility.HtmlDecode(Spaces.Replace(Markup.Replace(html, " "), " ")).Trim();

            string Absolute(string address) => new System.Uri(new System.Uri(Url), WebUtility.HtmlDecode(address)).ToString();
        }
    }

    /// <summary>The device's cookie store, shared by its web views: what the sites set, sent back to them.</summary>
    public class CookieManager : Java.Lang.Object
    {
        CookieContainer cookies = new CookieContainer();

        public static CookieManager Instance { get; } = new CookieManager();

        /// <summary>The cookies a request to the address carries ("name=value; ..."), or null.</summary>
        public string GetCookie(string url)
        {
            var header = cookies.GetCookieHeader(new System.Uri(url));
            return header == "" ? null : header;
        }

        /// <summary>Keeps a cookie as a Set-Cookie header gives it; an expired one deletes the cookie.</summary>
        public void SetCookie(string url, string value) => cookies.SetCookies(new System.Uri(url), value);
        public void RemoveAllCookie() => cookies = new CookieContainer();
    }
}
