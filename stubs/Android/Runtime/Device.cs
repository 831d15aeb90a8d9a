// Stand-in of the Android system: the device itself, the state the phone's system keeps for the app.
using System.Collections.Generic;

namespace Android.Runtime
{
    public static partial class Device
    {
        /// <summary>The addresses handed to the device's browser, newest last.</summary>
        public static readonly List<string> Browsed = new List<string>();
    }
}
