/*
 * Keeps a raw pointer to a native Mitarbeiter object and returns it as an IntPtr or typed.
 * ReleaseNativeInstance gets it on both dispose paths. The pointer is null from construction, so
 * the getters give IntPtr.Zero or null until it is assigned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Framework;

namespace Torderel.Pws.Lug.Wrap
{
	/// <summary>
	/// C++ Klasse Mitarbeiter
	/// </summary>
	public partial class MitarbeiterNativeBase: Torderel.Pws.Lug.Wrap.WrapperBase, IDisposable
	{
		private bool disposed;

		private unsafe global::Mitarbeiter* nativeInstance;

		private void DestroyNativeInstance()
		{
			this.ReleaseNativeInstance();
		}

		public override unsafe IntPtr GetWrappedNativeInstance()
		{
			return (IntPtr)((void*)this.nativeInstance);
		}

		public unsafe global::Mitarbeiter* GetTypedWrappedNativeInstance()
		{
			return this.nativeInstance;
		}

		protected unsafe MitarbeiterNativeBase()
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
			// Already released, so the object is removed from finalization.
			GC.SuppressFinalize(this);
		}
	}
}
