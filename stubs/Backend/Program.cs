// Stand-in: replacement of the app's backend server (https://worldcupapp.example/backend/api_tormetro/...) and of the
// predictions web site (https://predictions.example/app/...). Entry point: dotnet run --project stubs/Backend -- [--port 5080] [--data file]
using System;
using System.Threading;

namespace Backend
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 5080;
            string dataFile = null;
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] == "--port")
                    port = int.Parse(args[++i]);
                else if (args[i] == "--data")
                    dataFile = args[++i];
            }

            var server = new BackendServer(port, dataFile);
            server.Start();
            Console.WriteLine($"Backend stand-in listening on http://127.0.0.1:{port}/ (backend/api_tormetro/ and app/); kill to stop.");
            // Runs until the process is killed.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
