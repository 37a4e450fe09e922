/*
 * Owns the raw pointer to a native CDlGeneralMetaSupplement and ties its release to IDisposable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class GeneralMetaSupplementWrapper : WrapperBase, IDisposable
    {
        private bool disposed;

        /// <summary>Pointer to the wrapped native instance.</summary>
        private unsafe CDlGeneralMetaSupplement* nativeInstance;

        #region constructor section
        protected unsafe GeneralMetaSupplementWrapper()
        {
            nativeInstance = null;
            disposed = false;
        }
        #endregion

        #region accessors
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Returns IntPtr.Zero while no native instance is assigned, since the constructor
            // starts with null.
            return new IntPtr(nativeInstance);
        }

        public unsafe CDlGeneralMetaSupplement* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        #endregion

        #region methodes
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Releases through the inherited ReleaseNativeInstance without testing disposing, so
            // both call paths free the native memory.
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            // Runs after the release, so the garbage collector does not finalize this object as
            // well.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
