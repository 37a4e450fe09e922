/*
 * Stand-in for the native engine's heap: every native object is a zeroed block of unmanaged memory
 * (so that the wrapper can hold a typed pointer to it and read records at fixed offsets) bound to
 * the managed state that the stand-in engine keeps for it. Objects the engine owns (metadata,
 * message entries) survive Release; objects handed to a wrapper are freed by it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Engine
{
    public static class NativeHeap
    {
        private sealed class Entry
        {
            public object State;
            public bool EngineOwned;
        }

        private static readonly object sync = new object();
        private static readonly Dictionary<IntPtr, Entry> entries = new Dictionary<IntPtr, Entry>();

        /// <summary>Allocates a zeroed block of at least 16 bytes and binds the state to it.</summary>
        public static IntPtr Allocate(object state, int size = 16, bool engineOwned = false)
        {
            IntPtr p = Marshal.AllocHGlobal(Math.Max(size, 16));
            unsafe
            {
                new Span<byte>((void*)p, Math.Max(size, 16)).Clear();
            }
            lock (sync)
                entries[p] = new Entry { State = state, EngineOwned = engineOwned };
            return p;
        }

        /// <summary>The state bound to a native object, or null for IntPtr.Zero or an unknown pointer.</summary>
        public static T Get<T>(IntPtr p) where T : class
        {
            lock (sync)
                return entries.TryGetValue(p, out Entry e) ? e.State as T : null;
        }

        public static void Set(IntPtr p, object state)
        {
            lock (sync)
                entries[p].State = state;
        }

        /// <summary>Called by the wrapper's release: frees the object unless the engine owns it.</summary>
        public static void Release(IntPtr p)
        {
            if (p == IntPtr.Zero)
                return;
            lock (sync)
            {
                if (!entries.TryGetValue(p, out Entry e) || e.EngineOwned)
                    return;
                entries.Remove(p);
            }
            Marshal.FreeHGlobal(p);
        }
    }
}
