/*
 * Holds a raw pointer to a native MDT_Ausfallschluessel object and hands it out as an IntPtr or
 * typed pointer. ReleaseNativeInstance receives it on both dispose paths. It starts null, so the
 * getters return IntPtr.Zero or null until assigned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Framework;

namespace Torderel.Pws.Lug.Wrap
{
	/// <summary>
	/// C++ Klasse MDT_Ausfallschluessel
	/// </summary>
	public partial class MdtAusfallschluesselNativeBase: Torderel.Pws.Lug.Wrap.WrapperBase, IDisposable
	{
		private bool disposed;

		private unsafe global::MDT_Ausfallschluessel* nativeInstance;

		private void DestroyNativeInstance()
		{
			this.ReleaseNativeInstance();
		}

		public override unsafe IntPtr GetWrappedNativeInstance()
		{
			return (IntPtr)((void*)this.nativeInstance);
		}

		public unsafe global::MDT_Ausfallschluessel* GetTypedWrappedNativeInstance()
		{
			return this.nativeInstance;
		}

		protected unsafe MdtAusfallschluesselNativeBase()
		{
			this.nativeInstance = null;
			this.disposed = false;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// With disposing true the release runs and the method returns at once.
			if (disposing)
			{
				this.ReleaseNativeInstance();
				return;
			}
			try
			{
                this.ReleaseNativeInstance();
			}
			finally
			{
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
