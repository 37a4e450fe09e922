/*
 * Keeps the native Aenderungsquelle pointer for the managed source-of-change type and returns it
 * either as an IntPtr through the WrapperBase override or typed for unsafe access. The constructor
 * starts from a null pointer with disposed false. Dispose() runs the virtual Dispose(true), which
 * calls Dispose__PlusMKDispatch, and then suppresses finalization.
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

    public partial class AenderungsquelleNativeWrapper : WrapperBase, System.IDisposable
    {

        /// <summary>
        /// Whether this instance has been disposed
        /// </summary>
        private bool disposed = false;
        
        /// <summary>
        /// The native instance wrapped
        /// </summary>
        private unsafe Aenderungsquelle* nativeInstance = null;

        private void Dispose__MKDispatch()
        {
            // Makes the same call as either branch of Dispose(bool).
            Dispose__PlusMKDispatch();
        }

        /// <summary>
        /// Returns the native instance as IntPtr
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // A null stored pointer comes back as IntPtr.Zero.
            return new IntPtr(nativeInstance);
        }

        /// <summary>
        /// Returns the native instance as Aenderungsquelle*
        /// </summary>
        public unsafe Aenderungsquelle* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        /// <summary>
        /// Create an (empty) wrapper instance
        /// </summary>
        protected AenderungsquelleNativeWrapper() : base()
        {
            unsafe
            {
                // default(Aenderungsquelle*) is the null pointer, the same value the field
                // initializer set.
                nativeInstance = default(Aenderungsquelle*);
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
            // The disposing flag is tested, but both cases run the same single call.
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
            // Only reached if Dispose(true) completes, so an exception there leaves finalization
            // enabled.
            GC.SuppressFinalize(this);
        }
    }

} // end of class AenderungsquelleNativeWrapper

#pragma warning restore 1591
