// Stand-in of the Android system: the device's main thread (the looper that RunOnUiThread posts to), the work the app
// has in flight, and the device clock.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Android.Runtime
{
    public static partial class Device
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static readonly Thread mainThread;
        static int pending;
        static TimeSpan clockOffset;

        static Exception crash;

        static Device()
        {
            mainThread = new Thread(Loop) { IsBackground = true, Name = "main" };
            mainThread.Start();
        }

        /// <summary>The main thread's context: continuations of the app's awaits come back to the main thread, and
        /// an async void method (a Command's async lambda) counts as work in flight until it ends.</summary>
        sealed class MainContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Device.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state) => Run(() => d(state));
            public override void OperationStarted() => BeginWork();
            public override void OperationCompleted() => EndWork();
            public override SynchronizationContext CreateCopy() => this;
        }

        static void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new MainContext());
            foreach (var message in queue.GetConsumingEnumerable())
            {
                try
                {
                    message();
                }
                catch (Exception e)
                {
                    crash = e;
                    Console.Error.WriteLine("FATAL EXCEPTION: main: " + e);
                }
                finally
                {
                    EndWork();
                }
            }
        }

        public static bool IsMainThread => Thread.CurrentThread == mainThread;

        /// <summary>Queues a message for the main thread.</summary>
        public static void Post(Action action)
        {
            BeginWork();
            queue.Add(action);
        }

        /// <summary>Runs an action on the main thread and waits for it; its exception is thrown here.</summary>
        public static void Run(Action action) => Run<object>(() => { action(); return null; });

        public static T Run<T>(Func<T> func)
        {
            if (IsMainThread)
                return func();
            T result = default(T);
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { result = func(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
            return result;
        }

        /// <summary>Work in flight: queued messages, running async methods of the app, loads of the stand-ins.</summary>
        public static void BeginWork() => Interlocked.Increment(ref pending);
        public static void EndWork() => Interlocked.Decrement(ref pending);

        /// <summary>Waits until the main thread has nothing queued and the app nothing in flight (false on timeout).
        /// What a message on the main thread threw meanwhile (the app stopping, on a phone) is thrown here.</summary>
        public static bool Idle(int timeoutMs = 30000)
        {
            try
            {
                return WaitIdle(timeoutMs);
            }
            finally
            {
                var stopped = Interlocked.Exchange(ref crash, null);
                if (stopped != null)
                    throw new InvalidOperationException("The app stopped: " + stopped.Message, stopped);
            }
        }

        static bool WaitIdle(int timeoutMs)
        {
            if (IsMainThread)
                throw new InvalidOperationException("Idle waits for the main thread; call it from another thread.");
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            int quiet = 0;
            while (DateTime.UtcNow < end)
            {
                quiet = Volatile.Read(ref pending) == 0 ? quiet + 1 : 0;
                if (quiet == 3)
                    return true;
                Thread.Sleep(5);
            }
            return false;
        }

        /// <summary>The device clock: the machine's time, moved on by the clock command.</summary>
        public static DateTime Now => DateTime.Now + clockOffset;

        public static long CurrentTimeMillis => new DateTimeOffset(Now).ToUnixTimeMilliseconds();

        /// <summary>Moves the clock on; alarms that fall due go off on the main thread.</summary>
        public static void MoveClock(TimeSpan by)
        {
            clockOffset += by;
            Post(() => ClockMoved?.Invoke());
        }

        /// <summary>Raised on the main thread when the clock has moved (the alarm service listens).</summary>
        public static event Action ClockMoved;
    }
}
