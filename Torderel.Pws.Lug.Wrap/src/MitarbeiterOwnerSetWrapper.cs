/*
 * Owns the raw LinkHandle pointer behind the Mitarbeiter owner set and frees it through
 * IDisposable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class MitarbeiterOwnerSetWrapper : WrapperBase, IDisposable
    {
        private bool disposed;

        /// <summary>Pointer to the wrapped native instance.</summary>
        private unsafe LinkHandle* nativeInstance;

        #region constructor section
        protected unsafe MitarbeiterOwnerSetWrapper()
        {
            // Starts with no native instance, so GetWrappedNativeInstance returns IntPtr.Zero
            // until one is assigned.
            nativeInstance = null;
            disposed = false;
        }
        #endregion

        #region accessors
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        public unsafe LinkHandle* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        #endregion

        #region methodes
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is not tested, so explicit disposal and any other caller free the native
            // memory the same way.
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
