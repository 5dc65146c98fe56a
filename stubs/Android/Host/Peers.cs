// Stand-in for the JVM's reference tables: every handle names one object of this process (managed peers weakly, other values strongly).
using System;
using System.Collections.Generic;
using System.Threading;

namespace AndroidHost
{
    internal static class Peers
    {
        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> table = new Dictionary<IntPtr, object>();
        static long next;
        static int purgeAt = 4096;

        internal static IntPtr NewHandle() => (IntPtr)Interlocked.Increment(ref next);

        internal static void Bind(IntPtr handle, object value)
        {
            lock (gate)
            {
                if (table.Count >= purgeAt)
                {
                    var dead = new List<IntPtr>();
                    foreach (var e in table)
                        if (e.Value is WeakReference w && !w.IsAlive) dead.Add(e.Key);
                    foreach (var h in dead) table.Remove(h);
                    purgeAt = Math.Max(4096, table.Count * 2);
                }
                table[handle] = value is Java.Lang.Object ? new WeakReference(value) : value;
            }
        }

        internal static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero) return null;
            lock (gate)
            {
                table.TryGetValue(handle, out var value);
                return value is WeakReference w ? w.Target : value;
            }
        }

        internal static IntPtr HandleOf(object value)
        {
            switch (value)
            {
                case null: return IntPtr.Zero;
                case Java.Lang.Object o: return o.Handle;
                case Java.Interop.JniType t: return t.PeerReference.Handle;
                default:
                    var h = NewHandle();
                    Bind(h, value);
                    return h;
            }
        }
    }
}
