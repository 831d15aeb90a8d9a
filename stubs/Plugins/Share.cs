// Stand-in of Plugin.Share (Xam.Plugin.Share), which is not served here: hands an address to the device's browser.
using System.Threading.Tasks;

namespace Plugin.Share.Abstractions
{
    public interface IShare
    {
        Task<bool> OpenBrowser(string url);
    }
}

namespace Plugin.Share
{
    using Plugin.Share.Abstractions;

    public static class CrossShare
    {
        class DeviceShare : IShare
        {
            public Task<bool> OpenBrowser(string url)
            {
                Android.Runtime.Device.Browsed.Add(url);
                return Task.FromResult(true);
            }
        }

        public static IShare Current { get; } = new DeviceShare();
    }
}
