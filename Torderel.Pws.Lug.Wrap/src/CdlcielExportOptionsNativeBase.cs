/*
 * Keeps a raw pointer to a native CDLCIEL_ExportOptions object and returns it as an IntPtr or
 * typed pointer. ReleaseNativeInstance receives it on both dispose paths. It starts null, so the
 * getters give IntPtr.Zero or null until assigned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Framework;

namespace Torderel.Pws.Lug.Wrap
{
	/// <summary>
	/// C++ Klasse CDLCIEL_ExportOptions
	/// </summary>
	public partial class CdlcielExportOptionsNativeBase: Torderel.Pws.Lug.Wrap.WrapperBase, IDisposable
	{
		private bool disposed;

		private unsafe global::CDLCIEL_ExportOptions* nativeInstance;

		private void DestroyNativeInstance()
		{
			this.ReleaseNativeInstance();
		}

		public override unsafe IntPtr GetWrappedNativeInstance()
		{
			return (IntPtr)((void*)this.nativeInstance);
		}

		public unsafe global::CDLCIEL_ExportOptions* GetTypedWrappedNativeInstance()
		{
			return this.nativeInstance;
		}

		protected unsafe CdlcielExportOptionsNativeBase()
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
			// Released here, so the runtime no longer finalizes this object.
			GC.SuppressFinalize(this);
		}
	}
}
