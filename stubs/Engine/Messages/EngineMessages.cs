/*
 * Stand-in for the native engine's message list: one per thread, to which the engine appends its
 * notes, warnings and errors and which the wrapper drains. Each entry is an engine-owned native
 * record (int type @0 with the wrapper's MELIMessage.EMsgType values, int number @4); a reset list
 * reuses its records, so the list never grows past its largest size.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Engine.Messages
{
    public static class EngineMessages
    {
        private sealed class MessageList
        {
            public readonly List<IntPtr> Records = new List<IntPtr>();
            public readonly List<string> Texts = new List<string>();
            public int Count;
        }

        [ThreadStatic] private static IntPtr current;

        /// <summary>The native list of the calling thread.</summary>
        public static IntPtr CurrentList
        {
            get
            {
                if (current == IntPtr.Zero)
                    current = NativeHeap.Allocate(new MessageList(), 16, engineOwned: true);
                return current;
            }
        }

        public static void Add(int msgType, int number, string text)
        {
            MessageList list = NativeHeap.Get<MessageList>(CurrentList);
            if (list.Count == list.Records.Count)
            {
                list.Records.Add(NativeHeap.Allocate(list, 16, engineOwned: true));
                list.Texts.Add(null);
            }
            Marshal.WriteInt32(list.Records[list.Count], 0, msgType);
            Marshal.WriteInt32(list.Records[list.Count], 4, number);
            list.Texts[list.Count++] = text;
        }

        public static int GetCount(IntPtr list) => NativeHeap.Get<MessageList>(list)?.Count ?? 0;

        /// <summary>The native record of entry i, or IntPtr.Zero outside the list.</summary>
        public static IntPtr GetEntry(IntPtr list, int i) => i >= 0 && i < GetCount(list) ? NativeHeap.Get<MessageList>(list).Records[i] : IntPtr.Zero;

        public static string GetText(IntPtr list, int i) => i >= 0 && i < GetCount(list) ? NativeHeap.Get<MessageList>(list).Texts[i] : null;

        public static void Reset(IntPtr list)
        {
            MessageList l = NativeHeap.Get<MessageList>(list);
            if (l != null)
                l.Count = 0;
        }
    }
}
