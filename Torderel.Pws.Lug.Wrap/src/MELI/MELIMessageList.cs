/*
 * The engine's message list of the current thread: its entries are MELIMessage wrappers over the
 * engine-owned entry records, their texts are read by index, and Reset empties the list after the
 * caller has taken the messages. Neither the list nor its entries are freed by a wrapper.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Torderel.Pws.Lug.Engine.Messages;

namespace Torderel.Pws.Lug.Wrap.MELI
{
	public class MELIMessageList : NativeObjectWrapper
	{
		protected MELIMessageList() {}

		/// <summary>
		/// Returns the message list of the current thread.
		/// </summary>
		public static MELIMessageList GetMsgList()
		{
			return NativeLifecycle.Wrap<MELIMessageList>(EngineMessages.CurrentList, false);
		}

		public int GetNumOfEntries()
		{
			return EngineMessages.GetCount(GetWrappedNativeInstance());
		}

		/// <summary>
		/// The entry at index i, or null outside the list.
		/// </summary>
		public MELIMessage this[int i]
		{
			get { return NativeLifecycle.Wrap<MELIMessage>(EngineMessages.GetEntry(GetWrappedNativeInstance(), i), false); }
		}

		/// <summary>
		/// Sets text to the entry's text; false (text unchanged) outside the list or for an entry
		/// without text.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetText(int i, ref string text)
		{
			string entryText = EngineMessages.GetText(GetWrappedNativeInstance(), i);
			if (entryText == null)
				return false;
			text = entryText;
			return true;
		}

		/// <summary>
		/// All texts of the list, one per line; false with an empty text for an empty list.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetMultiMessageText(out string text)
		{
			var texts = new List<string>();
			for (int i = 0; i < GetNumOfEntries(); i++)
				texts.Add(EngineMessages.GetText(GetWrappedNativeInstance(), i));
			text = string.Join(Environment.NewLine, texts);
			return texts.Count > 0;
		}

		public void Reset()
		{
			EngineMessages.Reset(GetWrappedNativeInstance());
		}
	}
}
