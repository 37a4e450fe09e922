/*
 * Holds a raw pointer to a native CDLCIEL_AttributeInfo object, which
 * CIEL_AttributeInfoList.AddTail reads through the typed getter. Both dispose paths hand the
 * pointer to ReleaseNativeInstance. It starts null, so the getters yield IntPtr.Zero or null until
 * assigned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Framework;

namespace Torderel.Pws.Lug.Wrap
{
	/// <summary>
	/// C++ Klasse CDLCIEL_AttributeInfo
	/// </summary>
	public partial class CdlcielAttributeInfoNativeBase: Torderel.Pws.Lug.Wrap.WrapperBase, IDisposable
	{
		private bool disposed;

		private unsafe global::CDLCIEL_AttributeInfo* nativeInstance;

		private void DestroyNativeInstance()
		{
			this.ReleaseNativeInstance();
		}

		public override unsafe IntPtr GetWrappedNativeInstance()
		{
			return (IntPtr)((void*)this.nativeInstance);
		}

		public unsafe global::CDLCIEL_AttributeInfo* GetTypedWrappedNativeInstance()
		{
			return this.nativeInstance;
		}

		protected unsafe CdlcielAttributeInfoNativeBase()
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
			// Already released, so finalization is suppressed for this object.
			GC.SuppressFinalize(this);
		}
	}
}
