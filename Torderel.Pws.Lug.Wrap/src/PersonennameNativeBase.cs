/*
 * Keeps a raw pointer to a native Personenname object and returns it either as an IntPtr or as a
 * typed pointer. Both dispose paths hand the pointer to ReleaseNativeInstance. The pointer starts
 * null, so the getters yield IntPtr.Zero or null until it is assigned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Framework;

namespace Torderel.Pws.Lug.Wrap
{
	/// <summary>
	/// C++ Klasse Personenname
	/// </summary>
	public partial class PersonennameNativeBase: Torderel.Pws.Lug.Wrap.WrapperBase, IDisposable
	{
		private bool disposed;

		private unsafe global::Personenname* nativeInstance;

		private void DestroyNativeInstance()
		{
			this.ReleaseNativeInstance();
		}

		public override unsafe IntPtr GetWrappedNativeInstance()
		{
			return (IntPtr)((void*)this.nativeInstance);
		}

		public unsafe global::Personenname* GetTypedWrappedNativeInstance()
		{
			return this.nativeInstance;
		}

		protected unsafe PersonennameNativeBase()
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
			// After the release above, the runtime no longer queues this object for finalization.
			GC.SuppressFinalize(this);
		}
	}
}
