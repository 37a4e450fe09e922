/*
 * Keeps the Historische_Felder native pointer for its managed subclass and exposes it as IntPtr
 * through the WrapperBase override and as a typed pointer for unsafe field access. The pointer
 * starts null in the constructor. Disposal has one route: Dispose() calls Dispose(true), which
 * runs Dispose__PlusMKDispatch, and then GC.SuppressFinalize takes the object off finalization.
 */
#pragma warning disable 1591

namespace Torderel.Pws.Lug.Wrap
{

    #region External Types

    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using Torderel.Framework.MicroKernel;

    #endregion

    public partial class HistoricFieldsNativeWrapper : WrapperBase, System.IDisposable
    {

        /// <summary>
        /// Whether this instance has been disposed
        /// </summary>
        private bool disposed = false;
        
        /// <summary>
        /// The native instance wrapped
        /// </summary>
        private unsafe Historische_Felder* nativeInstance = null;

        private void Dispose__MKDispatch()
        {
            Dispose__PlusMKDispatch();
        }

        /// <summary>
        /// Returns the native instance as IntPtr
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Wraps the raw address without copying the native object; a null pointer becomes
            // IntPtr.Zero.
            return new IntPtr(nativeInstance);
        }

        /// <summary>
        /// Returns the native instance as Historische_Felder*
        /// </summary>
        public unsafe Historische_Felder* GetTypedWrappedNativeInstance()
        {
            // Same address as GetWrappedNativeInstance, typed for pointer arithmetic and field
            // reads.
            return nativeInstance;
        }

        /// <summary>
        /// Create an (empty) wrapper instance
        /// </summary>
        protected HistoricFieldsNativeWrapper() : base()
        {
            unsafe
            {
                nativeInstance = default(Historische_Felder*);
            }
            disposed = false;
        }

        /// <summary>
        /// Disposes the object
        /// </summary>
        /// <param name="disposing">True if called from Dispose(), false if called from the destructor</param>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // The disposing flag does not change what happens: both cases make the same call.
            switch(disposing)
            {
                case true:
                    {
                        Dispose__PlusMKDispatch();
                        break;
                    }
                case false:
                    {
                        Dispose__PlusMKDispatch();
                        break;
                    }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Runs only if Dispose(true) returns normally, so an exception there leaves
            // finalization enabled.
            GC.SuppressFinalize(this);
        }
    }

} // end of class HistoricFieldsNativeWrapper

#pragma warning restore 1591
