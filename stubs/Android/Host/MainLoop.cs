// Stand-in for the Android main thread (Looper): one queue of work that the device runs on a single
// thread. BeginInvokeOnMainThread, RunOnUiThread, Handler.Post, timers and the continuations of async
// code posted through its SynchronizationContext all end up here.
using System;
using System.Collections.Generic;
using System.Threading;

namespace AndroidHost
{
    public static class MainLoop
    {
        class Item { public DateTime Due; public long Seq; public Action Work; }

        static readonly object gate = new object();
        static readonly List<Item> queue = new List<Item>();
        static long seq;

        public static int ThreadId { get; private set; } = -1;
        public static readonly SynchronizationContext Context = new LoopContext();

        public static bool IsMainThread => Thread.CurrentThread.ManagedThreadId == ThreadId;

        /// <summary>Makes the calling thread the main thread.</summary>
        public static void Attach()
        {
            ThreadId = Thread.CurrentThread.ManagedThreadId;
            SynchronizationContext.SetSynchronizationContext(Context);
        }

        public static void Post(Action work) => PostDelayed(TimeSpan.Zero, work);

        public static void PostDelayed(TimeSpan delay, Action work)
        {
            lock (gate)
            {
                queue.Add(new Item { Due = DateTime.UtcNow + delay, Seq = seq++, Work = work });
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>Runs every item that is due now, in order; returns how many ran.</summary>
        public static int RunDue()
        {
            int ran = 0;
            while (true)
            {
                Item next = null;
                lock (gate)
                {
                    var now = DateTime.UtcNow;
                    foreach (var item in queue)
                        if (item.Due <= now && (next == null || item.Seq < next.Seq)) next = item;
                    if (next != null) queue.Remove(next);
                }
                if (next == null) return ran;
                next.Work();
                ran++;
            }
        }

        /// <summary>Runs the loop for the given time, sleeping while nothing is due.</summary>
        public static void Run(TimeSpan span)
        {
            var end = DateTime.UtcNow + span;
            while (true)
            {
                RunDue();
                lock (gate)
                {
                    var now = DateTime.UtcNow;
                    if (now >= end) return;
                    var wait = end - now;
                    foreach (var item in queue)
                        if (item.Due - now < wait) wait = item.Due - now;
                    if (wait > TimeSpan.Zero) Monitor.Wait(gate, wait);
                }
            }
        }

        /// <summary>Runs the loop until nothing has been due for the quiet span, or the limit passes.</summary>
        public static void RunUntilIdle(TimeSpan quiet, TimeSpan limit)
        {
            var end = DateTime.UtcNow + limit;
            var idleSince = DateTime.UtcNow;
            while (DateTime.UtcNow < end)
            {
                if (RunDue() > 0) idleSince = DateTime.UtcNow;
                else if (DateTime.UtcNow - idleSince >= quiet) return;
                lock (gate) Monitor.Wait(gate, TimeSpan.FromMilliseconds(10));
            }
        }

        class LoopContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => MainLoop.Post(() => d(state));
            public override void Send(SendOrPostCallback d, object state)
            {
                if (IsMainThread) d(state);
                else
                {
                    using (var done = new ManualResetEventSlim())
                    {
                        MainLoop.Post(() => { try { d(state); } finally { done.Set(); } });
                        done.Wait();
                    }
                }
            }
            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
