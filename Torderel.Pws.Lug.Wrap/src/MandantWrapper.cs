/*
 * Owns the raw pointer to a native Mandant instance and frees it through IDisposable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class MandantWrapper : WrapperBase, IDisposable
    {
        private bool disposed;

        /// <summary>Pointer to the wrapped native instance.</summary>
        private unsafe Mandant* nativeInstance;

        #region constructor section
        protected unsafe MandantWrapper()
        {
            // The pointer starts as null, so GetWrappedNativeInstance returns IntPtr.Zero until a
            // native instance is assigned.
            nativeInstance = null;
            disposed = false;
        }
        #endregion

        #region accessors
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe Mandant* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        #endregion

        #region methodes
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Releases through the inherited ReleaseNativeInstance whatever disposing says.
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            // Runs after the release, so the garbage collector does not finalize this object a
            // second time.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
