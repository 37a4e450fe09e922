/*
 * Stores the native Ziffer pointer behind the managed Ziffer type, exposing it untyped as an
 * IntPtr via the WrapperBase override and typed as Ziffer* for unsafe code. Construction starts
 * from a null pointer with disposed false. Calling Dispose() runs the virtual Dispose(true), which
 * calls Dispose__PlusMKDispatch, and then tells the runtime to skip finalization.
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

    public partial class ZifferNativeWrapper : WrapperBase, System.IDisposable
    {

        /// <summary>
        /// Whether this instance has been disposed
        /// </summary>
        private bool disposed = false;
        
        /// <summary>
        /// The native instance wrapped
        /// </summary>
        private unsafe Ziffer* nativeInstance = null;

        /// <summary>
        /// Private shortcut that makes the same Dispose__PlusMKDispatch call as Dispose(bool).
        /// </summary>
        private void Dispose__MKDispatch()
        {
            Dispose__PlusMKDispatch();
        }

        /// <summary>
        /// Returns the native instance as IntPtr
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // A null pointer yields IntPtr.Zero, which lets managed callers test for a missing
            // native object without unsafe code.
            return new IntPtr(nativeInstance);
        }

        /// <summary>
        /// Returns the native instance as Ziffer*
        /// </summary>
        public unsafe Ziffer* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        /// <summary>
        /// Create an (empty) wrapper instance
        /// </summary>
        protected ZifferNativeWrapper() : base()
        {
            unsafe
            {
                nativeInstance = default(Ziffer*);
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
            // Whether called with true or false, the same single call runs.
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
            // Only reached if Dispose(true) did not throw, so a failed disposal still leaves the
            // finalizer in place.
            GC.SuppressFinalize(this);
        }
    }

} // end of class ZifferNativeWrapper

#pragma warning restore 1591
