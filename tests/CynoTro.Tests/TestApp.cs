using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Input;
using Android.Net;
using Xunit;

// The device stand-in and the app's statics are one per process, as on a phone: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CynoTro.Tests
{
    /// <summary>
    /// Starts the backend replacement once on a free port, points the device's host map at it and
    /// initialises the app, as the start of the app does.
    /// </summary>
    public static class TestApp
    {
        static readonly Lazy<Backend.BackendServer> server = new Lazy<Backend.BackendServer>(() =>
        {
            var backend = StartBackend();
            App.Initialize();
            return backend;
        });

        public static Backend.BackendServer Server => server.Value;

        /// <summary>A backend on a port of its own, optionally on another data file, that the app's hosts now reach.</summary>
        public static Backend.BackendServer StartBackend(string dataFile = null)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var backend = new Backend.BackendServer(port, dataFile);
            backend.Start();
            Use(backend);
            return backend;
        }

        /// <summary>Points the app's hosts at a backend.</summary>
        public static void Use(Backend.BackendServer backend)
        {
            HostMap.Online = true;
            HostMap.Map("worldcupapp.example", "127.0.0.1:" + backend.Port);
            HostMap.Map("predictions.example", "127.0.0.1:" + backend.Port);
        }

        /// <summary>Runs a view model's command and waits until its load is over.</summary>
        public static async Task Run(BaseViewModel viewModel, ICommand command, object parameter = null)
        {
            command.Execute(parameter);
            for (var waited = 0; viewModel.IsBusy && waited < 10000; waited += 10)
                await Task.Delay(10);
        }
    }
}
