// Stand-in of the Android system: java.lang.Runtime and java.lang.Process, for the commands an app runs.
// Only ping is known to this device; it reaches the host map's address for the name pinged.
using System;
using System.Net.NetworkInformation;

namespace Java.Lang
{
    public class Runtime
    {
        static readonly Runtime runtime = new Runtime();

        public static Runtime GetRuntime() => runtime;

        public Process Exec(string command)
        {
            var args = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (args.Length == 0 || args[0] != "ping")
                throw new Java.IO.IOException("Cannot run program \"" + command + "\": error=2, No such file or directory");
            return new Process(args[args.Length - 1]);
        }
    }

    public class Process
    {
        readonly string host;

        internal Process(string host) { this.host = host; }

        /// <summary>Exit code of one ping: 0 when the address answers, 1 when it does not, 2 when the name is unknown.</summary>
        public int WaitFor()
        {
            var address = Android.Net.HostMap.Lookup(host);
            if (address == null)
                return 2;
            using (var ping = new Ping())
                return ping.Send(address.Split(':')[0], 1000).Status == IPStatus.Success ? 0 : 1;
        }
    }

    public class InterruptedException : System.Exception
    {
        public InterruptedException(string message = null) : base(message) { }
    }
}

namespace Java.IO
{
    public class IOException : System.Exception
    {
        public IOException(string message = null) : base(message) { }
    }
}
