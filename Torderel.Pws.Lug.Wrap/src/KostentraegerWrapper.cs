/*
 * Owns the raw pointer to a native Kostentraeger instance and frees it through IDisposable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class KostentraegerWrapper : WrapperBase, IDisposable
    {
        private bool disposed;

        /// <summary>Pointer to the wrapped native instance.</summary>
        private unsafe Kostentraeger* nativeInstance;

        #region constructor section
        protected unsafe KostentraegerWrapper()
        {
            // No native instance yet, so GetWrappedNativeInstance returns IntPtr.Zero until one is
            // assigned.
            nativeInstance = null;
            disposed = false;
        }
        #endregion

        #region accessors
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe Kostentraeger* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        #endregion

        #region methodes
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Releases through the inherited ReleaseNativeInstance on every call; the disposing
            // flag does not change the path.
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            // After the release, finalization is suppressed so the garbage collector does not
            // finalize this object again.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
