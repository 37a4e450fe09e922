/*
 * Holds a raw pointer to a native CDlPsStammdatenProtOBHook object and exposes it untyped or
 * typed. ReleaseNativeInstance gets it on both dispose paths. The pointer starts null, so the
 * getters yield IntPtr.Zero or null until it is assigned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Framework;

namespace Torderel.Pws.Lug.Wrap
{
	/// <summary>
	/// C++ Klasse CDlPsStammdatenProtOBHook
	/// </summary>
	public partial class StammdatenProtOBHookNativeBase: Torderel.Pws.Lug.Wrap.WrapperBase, IDisposable
	{
		private bool disposed;

		private unsafe global::CDlPsStammdatenProtOBHook* nativeInstance;

		private void DestroyNativeInstance()
		{
			this.ReleaseNativeInstance();
		}

		public override unsafe IntPtr GetWrappedNativeInstance()
		{
			return (IntPtr)((void*)this.nativeInstance);
		}

		public unsafe global::CDlPsStammdatenProtOBHook* GetTypedWrappedNativeInstance()
		{
			return this.nativeInstance;
		}

		protected unsafe StammdatenProtOBHookNativeBase()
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
			// The release is done, so the runtime no longer finalizes this object.
			GC.SuppressFinalize(this);
		}
	}
}
