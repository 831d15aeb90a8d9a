/*
 * Holds app-wide state in static properties and fills it at startup. Initialize records the local
 * UTC offset, sets the backend address, builds a settings object and one shared instance of each
 * page view model (four fixture models among them), then registers a data store type with the
 * service locator. getinitialdata separately downloads settings from the backend and returns them
 * without storing them anywhere. isInternetConnected probes the network by running an external
 * ping process and waiting for it.
 */
using System;

using Xamarin.Forms;
using CynoTro.Share;
using Newtonsoft.Json;
using CynoTro.DataBase;
using System.Threading.Tasks;

namespace CynoTro
{
    public class App 
    {
        public static string BackendUrl { get; set; }
        public static string Siteurl { get; set; }
        public static ItemsViewModel newsdata { get; set; }
        public static GalleryViewModel galdata { get; set; }
        public static StadiumViewModel venudata { get; set; }
        /// <summary>
        /// Four separate instances, all built with identical arguments in Initialize.
        /// </summary>
        public static FixtureViewModel fixdata { get; set; }
        public static FixtureViewModel fixdata1 { get; set; }
        public static FixtureViewModel fixdata2 { get; set; }
        public static FixtureViewModel fixdata3 { get; set; }
        /// <summary>
        /// Read only at the end of Initialize to pick the store type, so changing it later has no
        /// effect unless Initialize runs again.
        /// </summary>
        public static bool UseMockDataStore = false;
        /// <summary>
        /// Source of BackendUrl and of the getinitials request; getinitialdata reads this field,
        /// not BackendUrl, so reassigning BackendUrl does not redirect that request.
        /// </summary>
        public static string initialurl = "https://worldcupapp.example/backend/api_tormetro";
        public static PrimaryInfo primary { get; set; }
        public static int offsetHour { get; set; }
        public static int offsetMin { get; set; }
        public static void Initialize()
        {
            var curTimeZone = TimeZone.CurrentTimeZone;
            // DateTime.Now means the offset in force right now, including daylight saving when it
            // applies.
            var offset = curTimeZone.GetUtcOffset(DateTime.Now);		
		    // Hours and Minutes each keep the sign of the offset: +05:30 gives 5 and 30, while
		    // -03:30 gives -3 and -30.
		    offsetHour = offset.Hours;
		    offsetMin = offset.Minutes;
            BackendUrl = initialurl;
            // Exceptions from isInternetConnected other than the two it handles land in the catch
            // below, which rebuilds the same state so startup continues.
            try
            {
                // Both branches build the same objects.
                if (isInternetConnected())
                {
                    primary = new PrimaryInfo();
                    primary.BackendURL = BackendUrl;
                    // Keeps the text up to and including the first ".com": for "ab.com/x" IndexOf
                    // gives 2, plus 4 is 6, leaving "ab.com". When ".com" is absent IndexOf
                    // returns -1, so only the first three characters remain.
                    Siteurl = BackendUrl.Substring(0, BackendUrl.IndexOf(".com") + 4);
                    primary.GalYes = 0;
                    primary.GalURL = @"https://worldcupapp.example/app/insGallery";

                    newsdata = new ItemsViewModel();
                    // Made whatever GalYes says: the gallery cannot open without it.
                    galdata = new GalleryViewModel();
                    venudata = new StadiumViewModel();
                    fixdata = new FixtureViewModel("", "", "", false);
                    fixdata1 = new FixtureViewModel("", "", "", false);
                    fixdata2 = new FixtureViewModel("", "", "", false);
                    fixdata3 = new FixtureViewModel("", "", "", false);
                }
                else
                {
                    primary = new PrimaryInfo();
                    primary.BackendURL = BackendUrl;
                    Siteurl = BackendUrl.Substring(0, BackendUrl.IndexOf(".com") + 4);
                    primary.GalYes = 0;
                    primary.GalURL = @"https://worldcupapp.example/app/insGallery";

                    newsdata = new ItemsViewModel();
                    galdata = new GalleryViewModel();
                    venudata = new StadiumViewModel();
                    fixdata = new FixtureViewModel("", "", "", false);
                    fixdata1 = new FixtureViewModel("", "", "", false);
                    fixdata2 = new FixtureViewModel("", "", "", false);
                    fixdata3 = new FixtureViewModel("", "", "", false);
                }
            }
            catch
            {
                primary = new PrimaryInfo();
                primary.BackendURL = BackendUrl;
                Siteurl = BackendUrl.Substring(0, BackendUrl.IndexOf(".com") + 4);
                primary.GalYes = 0;
                primary.GalURL = @"https://worldcupapp.example/app/insGallery";

                newsdata = new ItemsViewModel();
                galdata = new GalleryViewModel();
                venudata = new StadiumViewModel();
                fixdata = new FixtureViewModel("", "", "", false);
                fixdata1 = new FixtureViewModel("", "", "", false);
                fixdata2 = new FixtureViewModel("", "", "", false);
                fixdata3 = new FixtureViewModel("", "", "", false);
            }

            // Runs after every path through the try above, so a store is registered whether or not
            // the probe succeeded.
            if (UseMockDataStore)
                ServiceLocator.Instance.Register<IDataStore<Item>, MockDataStore>();
            else
                ServiceLocator.Instance.Register<IDataStore<Item>, CloudDataStore>();
        }
        /// <summary>
        /// Fetches startup settings as JSON from "getinitials" under initialurl; the trailing slash
        /// on BaseAddress makes the relative path append to api_tormetro instead of replacing it.
        /// </summary>
        public static async Task<PrimaryInfo> getinitialdata()
        {
            String json;
            // A new client with the native handler is created on every call.
            var client = new System.Net.Http.HttpClient(new ModernHttpClient.NativeMessageHandler());
            client.BaseAddress = new Uri(string.Format("{0}/", initialurl)); 
            // ConfigureAwait(false) lets the rest run off the caller's context; GetStringAsync
            // throws on a failed status, and nothing here catches it, so the error reaches the
            // awaiting caller.
            json = await client.GetStringAsync("getinitials").ConfigureAwait(false);
            // Deserialization runs on the thread pool.
            PrimaryInfo primaryList = await Task.Run(() =>
            {
                return JsonConvert.DeserializeObject<PrimaryInfo>(json);
            });
            return primaryList;
        }
        public static bool isInternetConnected()
        {
            // Exec splits this single string on spaces; "-c 1" sends one probe.
            string arg = "ping -c 1 8.8.8.8";
            try
            {
                // WaitFor blocks the calling thread until the process exits, and exit code 0 means
                // a reply came back; exceptions other than the two caught below propagate to the
                // caller.
                int result = Java.Lang.Runtime.GetRuntime().Exec(arg).WaitFor();
                return result == 0;
            }
            catch (Java.Lang.InterruptedException)
            {
                return false;
            }
            catch (Java.IO.IOException)
            {
                return false;
            }


        }
    }
}
