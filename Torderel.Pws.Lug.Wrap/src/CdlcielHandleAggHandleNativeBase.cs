/*
 * Keeps a raw pointer to a native CDLCIEL_HandleAggHandle object and returns it as an IntPtr or
 * typed pointer. Both dispose paths pass it to ReleaseNativeInstance. The pointer is null until
 * assigned, so the getters give IntPtr.Zero or null before then.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Framework;

namespace Torderel.Pws.Lug.Wrap
{
	/// <summary>
	/// C++ Klasse CDLCIEL_HandleAggHandle
	/// </summary>
	public partial class CdlcielHandleAggHandleNativeBase: Torderel.Pws.Lug.Wrap.WrapperBase, IDisposable
	{
		private bool disposed;

		private unsafe global::CDLCIEL_HandleAggHandle* nativeInstance;

		private void DestroyNativeInstance()
		{
			this.ReleaseNativeInstance();
		}

		public override unsafe IntPtr GetWrappedNativeInstance()
		{
			return (IntPtr)((void*)this.nativeInstance);
		}

		public unsafe global::CDLCIEL_HandleAggHandle* GetTypedWrappedNativeInstance()
		{
			return this.nativeInstance;
		}

		protected unsafe CdlcielHandleAggHandleNativeBase()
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
			// After the release, the object is taken off the finalization queue.
			GC.SuppressFinalize(this);
		}
	}
}
