/*
 * Keeps the native list pointer for CIEL_AttributeInfoList, typed as a PtrListHandle, and returns
 * it as an IntPtr or typed. Both dispose paths give it to ReleaseNativeInstance. It is null until
 * assigned, so the getters return IntPtr.Zero or null before then.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Framework;

namespace Torderel.Pws.Lug.Wrap
{
	/// <summary>
	/// C++ Klasse CIEL_AttributeInfoList
	/// </summary>
	public partial class CielAttributeInfoListNativeBase: Torderel.Pws.Lug.Wrap.WrapperBase, IDisposable
	{
		private bool disposed;

		private unsafe global::PtrListHandle* nativeInstance;

		private void DestroyNativeInstance()
		{
			this.ReleaseNativeInstance();
		}

		public override unsafe IntPtr GetWrappedNativeInstance()
		{
			return (IntPtr)((void*)this.nativeInstance);
		}

		public unsafe global::PtrListHandle* GetTypedWrappedNativeInstance()
		{
			return this.nativeInstance;
		}

		protected unsafe CielAttributeInfoListNativeBase()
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
			// The release has happened, so the runtime stops tracking this object for
			// finalization.
			GC.SuppressFinalize(this);
		}
	}
}
