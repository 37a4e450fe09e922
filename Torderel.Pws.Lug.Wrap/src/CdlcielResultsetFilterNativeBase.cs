/*
 * Holds a raw pointer to a native CDLCIEL_ResultsetFilter object and exposes it as an IntPtr or
 * typed pointer. Both dispose paths hand it to ReleaseNativeInstance. The pointer is null from
 * construction, so the getters return IntPtr.Zero or null until it is assigned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Framework;

namespace Torderel.Pws.Lug.Wrap
{
	/// <summary>
	/// C++ Klasse CDLCIEL_ResultsetFilter
	/// </summary>
	public partial class CdlcielResultsetFilterNativeBase: Torderel.Pws.Lug.Wrap.WrapperBase, IDisposable
	{
		private bool disposed;

		private unsafe global::CDLCIEL_ResultsetFilter* nativeInstance;

		private void DestroyNativeInstance()
		{
			this.ReleaseNativeInstance();
		}

		public override unsafe IntPtr GetWrappedNativeInstance()
		{
			return (IntPtr)((void*)this.nativeInstance);
		}

		public unsafe global::CDLCIEL_ResultsetFilter* GetTypedWrappedNativeInstance()
		{
			return this.nativeInstance;
		}

		protected unsafe CdlcielResultsetFilterNativeBase()
		{
			this.nativeInstance = null;
			this.disposed = false;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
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
			// After the release, finalization is suppressed for this object.
			GC.SuppressFinalize(this);
		}
	}
}
