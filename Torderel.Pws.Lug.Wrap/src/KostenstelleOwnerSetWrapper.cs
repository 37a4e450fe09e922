/*
 * Owns the raw ValueHandle pointer behind the Kostenstelle owner set and frees it through
 * IDisposable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class KostenstelleOwnerSetWrapper : WrapperBase, IDisposable
    {
        private bool disposed;

        /// <summary>Pointer to the wrapped native instance.</summary>
        private unsafe ValueHandle* nativeInstance;

        #region constructor section
        protected unsafe KostenstelleOwnerSetWrapper()
        {
            // Starts with a null pointer, so GetWrappedNativeInstance returns IntPtr.Zero until a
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

        public unsafe ValueHandle* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        #endregion

        #region methodes
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is ignored, so explicit and any other disposal both free the native memory
            // through ReleaseNativeInstance.
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppresses finalization after the release, so the garbage collector does not
            // finalize this object again.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
