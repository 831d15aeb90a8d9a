// Stand-in of the Android system: the device's network. Replaces the phone's name lookup and routing:
// every request the app makes goes through this map, which sends the names the app calls to this machine
// (the hosts file beside this project); a name that is not in the map, or any name while the network is
// off, cannot be reached.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Net
{
    public static class HostMap
    {
        static readonly Dictionary<string, string> map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The device's network state (airplane mode when false).</summary>
        public static bool Online { get; set; } = true;

        static HostMap()
        {
            var file = Path.Combine(AppContext.BaseDirectory, "hosts");
            if (!File.Exists(file))
                return;
            foreach (var line in File.ReadAllLines(file))
            {
                var parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2 && !parts[0].StartsWith("#"))
                    map[parts[0]] = parts[1];
            }
        }

        /// <summary>Points a name at an address on this machine ("127.0.0.1:port"), as the hosts file does.</summary>
        public static void Map(string host, string address) => map[host] = address;

        /// <summary>The address a name reaches, or null when the network is off or the name is unknown.</summary>
        public static string Lookup(string host) => Online && map.TryGetValue(host, out var address) ? address : null;

        /// <summary>The address the device really calls for a URL: plain http on this machine, same path.</summary>
        public static System.Uri Resolve(System.Uri uri)
        {
            var address = Lookup(uri.Host);
            if (address == null)
                throw new Java.IO.IOException("Unable to resolve host \"" + uri.Host + "\": No address associated with hostname");
            return new System.Uri("http://" + address + uri.PathAndQuery + uri.Fragment);
        }
    }
}
