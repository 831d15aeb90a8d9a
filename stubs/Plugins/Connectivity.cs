// Stand-in of Plugin.Connectivity (Xam.Plugin.Connectivity), which is not served here: reports the device's
// network state.
namespace Plugin.Connectivity.Abstractions
{
    public interface IConnectivity
    {
        bool IsConnected { get; }
    }
}

namespace Plugin.Connectivity
{
    using Plugin.Connectivity.Abstractions;

    public static class CrossConnectivity
    {
        class DeviceConnectivity : IConnectivity
        {
            public bool IsConnected => Android.Net.HostMap.Online;
        }

        public static IConnectivity Current { get; } = new DeviceConnectivity();
    }
}
