/*
 * Stand-in for the native engine's string pool of the metadata: the metadata records hold their
 * strings as 32-bit addresses of UTF-16 text, so the text must lie below 2 GB. The pool maps
 * anonymous regions at low hint addresses (Linux mmap with MAP_FIXED_NOREPLACE, which never
 * replaces an existing mapping) and hands out null-terminated copies, one per distinct string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Engine.Meta
{
    internal static class LowText
    {
        private const int RegionSize = 1 << 20;
        private const int PROT_READ_WRITE = 3, MAP_PRIVATE = 0x02, MAP_ANONYMOUS = 0x20, MAP_FIXED_NOREPLACE = 0x100000;

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);

        [DllImport("libc", SetLastError = true)]
        private static extern int munmap(IntPtr addr, UIntPtr length);

        private static readonly Dictionary<string, int> texts = new Dictionary<string, int>();
        private static long next, end;
        private static long hint = 0x10000000;

        /// <summary>The 32-bit address of a UTF-16 copy of the text; 0 for null.</summary>
        public static int Get(string text)
        {
            if (text == null)
                return 0;
            lock (texts)
            {
                if (texts.TryGetValue(text, out int address))
                    return address;
                int size = (text.Length + 1) * 2;
                if (next + size > end)
                    MapRegion(Math.Max(size, RegionSize));
                address = (int)next;
                unsafe
                {
                    char* p = (char*)next;
                    text.AsSpan().CopyTo(new Span<char>(p, text.Length));
                    p[text.Length] = '\0';
                }
                next += (size + 7) & ~7;
                texts.Add(text, address);
                return address;
            }
        }

        private static void MapRegion(int size)
        {
            if (!OperatingSystem.IsLinux())
                throw new PlatformNotSupportedException("The engine stand-in maps its metadata strings below 2 GB with Linux mmap only.");
            for (; hint + size < int.MaxValue; hint += RegionSize)
            {
                IntPtr p = mmap(new IntPtr(hint), (UIntPtr)(uint)size, PROT_READ_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE, -1, IntPtr.Zero);
                if (p == new IntPtr(-1))
                    continue;
                // A kernel without MAP_FIXED_NOREPLACE takes the address as a hint only and may
                // map elsewhere: such a region is given back and the next hint tried.
                if ((long)p != hint)
                {
                    munmap(p, (UIntPtr)(uint)size);
                    continue;
                }
                next = hint;
                end = hint + size;
                hint += size;
                return;
            }
            throw new OutOfMemoryException("No free address range below 2 GB for the metadata strings.");
        }
    }
}
