/*
 * Owns a raw pointer to a native Hist_Versicherungsnummer object and gives it back untyped as an
 * IntPtr or as a typed pointer. Either dispose path passes it to ReleaseNativeInstance. Until it
 * is assigned, the pointer is null, so GetWrappedNativeInstance returns IntPtr.Zero.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Framework;

namespace Torderel.Pws.Lug.Wrap
{
	/// <summary>
	/// C++ Klasse Hist_Versicherungsnummer
	/// </summary>
	public partial class HistVersicherungsnummerNativeBase: Torderel.Pws.Lug.Wrap.WrapperBase, IDisposable
	{
		private bool disposed;

		private unsafe global::Hist_Versicherungsnummer* nativeInstance;

		private void DestroyNativeInstance()
		{
			this.ReleaseNativeInstance();
		}

		public override unsafe IntPtr GetWrappedNativeInstance()
		{
			return (IntPtr)((void*)this.nativeInstance);
		}

		public unsafe global::Hist_Versicherungsnummer* GetTypedWrappedNativeInstance()
		{
			return this.nativeInstance;
		}

		protected unsafe HistVersicherungsnummerNativeBase()
		{
			this.nativeInstance = null;
			this.disposed = false;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// With disposing true only the release runs and the method returns.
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
			// The object is already released, so it is taken off the finalization queue.
			GC.SuppressFinalize(this);
		}
	}
}
