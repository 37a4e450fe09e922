/*
 * Holds a raw pointer to a native CDLCIEL_AddAggHandleInitInfo object and exposes it untyped or
 * typed. Both dispose paths pass it to ReleaseNativeInstance. The pointer is null from
 * construction, so the getters return IntPtr.Zero or null until it is assigned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Framework;

namespace Torderel.Pws.Lug.Wrap
{
	/// <summary>
	/// C++ Klasse CDLCIEL_AddAggHandleInitInfo
	/// </summary>
	public partial class CdlcielAddAggHandleInitInfoNativeBase: Torderel.Pws.Lug.Wrap.WrapperBase, IDisposable
	{
		private bool disposed;

		private unsafe global::CDLCIEL_AddAggHandleInitInfo* nativeInstance;

		private void DestroyNativeInstance()
		{
			this.ReleaseNativeInstance();
		}

		public override unsafe IntPtr GetWrappedNativeInstance()
		{
			return (IntPtr)((void*)this.nativeInstance);
		}

		public unsafe global::CDLCIEL_AddAggHandleInitInfo* GetTypedWrappedNativeInstance()
		{
			return this.nativeInstance;
		}

		protected unsafe CdlcielAddAggHandleInitInfoNativeBase()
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
			// The object is already released, so its finalizer is suppressed.
			GC.SuppressFinalize(this);
		}
	}
}
