/*
 * Holds the native SV_Nummer pointer for the managed SV_Nummer type and gives it out as an IntPtr
 * through the WrapperBase override or as a typed SV_Nummer* for unsafe reads. The constructor
 * starts the pointer at null. Disposal runs Dispose(true), which always calls
 * Dispose__PlusMKDispatch, and then GC.SuppressFinalize.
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

    public partial class SvNummerNativeWrapper : WrapperBase, System.IDisposable
    {

        /// <summary>
        /// Whether this instance has been disposed
        /// </summary>
        private bool disposed = false;
        
        /// <summary>
        /// The native instance wrapped
        /// </summary>
        private unsafe SV_Nummer* nativeInstance = null;

        private void Dispose__MKDispatch()
        {
            Dispose__PlusMKDispatch();
        }

        /// <summary>
        /// Returns the native instance as IntPtr
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            return new IntPtr(nativeInstance);
        }

        /// <summary>
        /// Returns the native instance as SV_Nummer*
        /// </summary>
        public unsafe SV_Nummer* GetTypedWrappedNativeInstance()
        {
            // The typed form of the same address that GetWrappedNativeInstance returns as an
            // IntPtr.
            return nativeInstance;
        }

        /// <summary>
        /// Create an (empty) wrapper instance
        /// </summary>
        protected SvNummerNativeWrapper() : base()
        {
            unsafe
            {
                // default(SV_Nummer*) is the null pointer, so the field stays null as its
                // initializer set it.
                nativeInstance = default(SV_Nummer*);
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
            // Switching on a bool covers both values; each case makes the same
            // Dispose__PlusMKDispatch call, so the flag has no effect here.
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
            // After Dispose(true) finishes, the runtime is told not to finalize this object.
            GC.SuppressFinalize(this);
        }
    }

} // end of class SvNummerNativeWrapper

#pragma warning restore 1591
