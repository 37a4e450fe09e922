/*
 * Owns the raw pointer to a native Kostenrechnung instance and frees it through IDisposable.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Torderel.Pws.Lug.Wrap
{
    public partial class KostenrechnungWrapper : WrapperBase, IDisposable
    {
        private bool disposed;

        /// <summary>Pointer to the wrapped native instance.</summary>
        private unsafe Kostenrechnung* nativeInstance;

        #region constructor section
        protected unsafe KostenrechnungWrapper()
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

        public unsafe Kostenrechnung* GetTypedWrappedNativeInstance()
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
            // Suppresses finalization after the release, so the garbage collector does not
            // finalize this object again.
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
