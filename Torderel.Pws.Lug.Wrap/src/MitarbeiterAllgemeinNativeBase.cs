/*
 * Holds a raw pointer to a native Mitarbeiter_Allgemein object and exposes it untyped or typed.
 * Both dispose paths give it to ReleaseNativeInstance. The pointer starts null, so the getters
 * return IntPtr.Zero or null before assignment.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Torderel.Framework;

namespace Torderel.Pws.Lug.Wrap
{
	/// <summary>
	/// C++ Klasse Mitarbeiter_Allgemein
	/// </summary>
	public partial class MitarbeiterAllgemeinNativeBase: Torderel.Pws.Lug.Wrap.WrapperBase, IDisposable
	{
		private bool disposed;

		private unsafe global::Mitarbeiter_Allgemein* nativeInstance;

		private void DestroyNativeInstance()
		{
			this.ReleaseNativeInstance();
		}

		public override unsafe IntPtr GetWrappedNativeInstance()
		{
			return (IntPtr)((void*)this.nativeInstance);
		}

		public unsafe global::Mitarbeiter_Allgemein* GetTypedWrappedNativeInstance()
		{
			return this.nativeInstance;
		}

		protected unsafe MitarbeiterAllgemeinNativeBase()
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
			// The release has already happened, so finalization is suppressed for this object.
			GC.SuppressFinalize(this);
		}
	}
}
