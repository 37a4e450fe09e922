/*
 * Keeps a raw pointer to a native MDT_Ausfallschluessel.ASF_PseudoAttr object, which the derived
 * properties read fields from directly. Both dispose paths give the pointer to
 * ReleaseNativeInstance. It is null from construction, so GetTypedWrappedNativeInstance returns
 * null until assigned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Framework;

namespace Torderel.Pws.Lug.Wrap
{
	/// <summary>
	/// C++ Klasse MDT_Ausfallschluessel.ASF_PseudoAttr
	/// </summary>
	public partial class AsfPseudoAttrNativeBase: Torderel.Pws.Lug.Wrap.WrapperBase, IDisposable
	{
		private bool disposed;

		private unsafe global::MDT_Ausfallschluessel.ASF_PseudoAttr* nativeInstance;

		private void DestroyNativeInstance()
		{
			this.ReleaseNativeInstance();
		}

		public override unsafe IntPtr GetWrappedNativeInstance()
		{
			return (IntPtr)((void*)this.nativeInstance);
		}

		public unsafe global::MDT_Ausfallschluessel.ASF_PseudoAttr* GetTypedWrappedNativeInstance()
		{
			return this.nativeInstance;
		}

		protected unsafe AsfPseudoAttrNativeBase()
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
