// Stand-in of Bumptech.Glide (the Glide image library's binding), which is not served here: loads an image from its
// address through the device's network (its host map) off the main thread, then shows it in the ImageView; the view
// keeps the address it shows (ImageSource). An image that cannot be fetched leaves the view as it was.
using System;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace Bumptech.Glide
{
    public class Glide
    {
        static readonly ConditionalWeakTable<ImageView, string> requests = new ConditionalWeakTable<ImageView, string>();
        static readonly HttpClient client = new HttpClient(new ModernHttpClient.NativeMessageHandler());

        public static RequestManager With(Context context) => new RequestManager();

        public class RequestManager
        {
            public RequestBuilder Load(string url) => new RequestBuilder(url);
        }

        public class RequestBuilder
        {
            readonly string url;

            internal RequestBuilder(string url) { this.url = url; }

            /// <summary>As Glide's: a later load into the same view replaces an earlier one still on its way.</summary>
            public void Into(ImageView view)
            {
                lock (requests)
                {
                    requests.Remove(view);
                    requests.Add(view, url);
                }
                if (string.IsNullOrEmpty(url))
                    return;
                Device.BeginWork();
                Task.Run(async () =>
                {
                    try
                    {
                        await client.GetByteArrayAsync(url);
                        Device.Post(() =>
                        {
                            lock (requests)
                                if (requests.TryGetValue(view, out var latest) && latest == url)
                                    view.ImageSource = url;
                        });
                    }
                    catch (Exception e)
                    {
                        Android.Util.Log.Error("Glide", "Load failed for " + url + ": " + e.Message);
                    }
                    finally
                    {
                        Device.EndWork();
                    }
                });
            }
        }
    }
}
