/*
 * Owns the raw RecordHandle pointer behind the Kostentraeger owner set and frees it through
 * IDisposable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class KostentraegerOwnerSetWrapper : WrapperBase, IDisposable
    {
        private bool disposed;

        /// <summary>Pointer to the wrapped native instance.</summary>
        private unsafe RecordHandle* nativeInstance;

        #region constructor section
        protected unsafe KostentraegerOwnerSetWrapper()
        {
            // The pointer starts as null, so GetWrappedNativeInstance yields IntPtr.Zero until a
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

        public unsafe RecordHandle* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        #endregion

        #region methodes
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing flag is not consulted; every call releases through the inherited
            // ReleaseNativeInstance.
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            // Called after the release, so the garbage collector does not finalize the object a
            // second time.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
