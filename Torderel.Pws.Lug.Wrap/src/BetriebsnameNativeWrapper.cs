/*
 * Holds the native Betriebsname pointer used by the managed company name type, exposed untyped as
 * an IntPtr through the WrapperBase override and typed for unsafe code. Construction leaves the
 * pointer null and disposed false. Dispose() calls the virtual Dispose(true), which runs
 * Dispose__PlusMKDispatch, and only afterwards suppresses finalization.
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

    public partial class BetriebsnameNativeWrapper : WrapperBase, System.IDisposable
    {

        /// <summary>
        /// Whether this instance has been disposed
        /// </summary>
        private bool disposed = false;
        
        /// <summary>
        /// The native instance wrapped
        /// </summary>
        private unsafe Betriebsname* nativeInstance = null;

        private void Dispose__MKDispatch()
        {
            Dispose__PlusMKDispatch();
        }

        /// <summary>
        /// Returns the native instance as IntPtr
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Gives IntPtr.Zero while the pointer is null.
            return new IntPtr(nativeInstance);
        }

        /// <summary>
        /// Returns the native instance as Betriebsname*
        /// </summary>
        public unsafe Betriebsname* GetTypedWrappedNativeInstance()
        {
            // Returns the stored pointer itself, not a copy of what it points to.
            return nativeInstance;
        }

        /// <summary>
        /// Create an (empty) wrapper instance
        /// </summary>
        protected BetriebsnameNativeWrapper() : base()
        {
            unsafe
            {
                // The default of any pointer type is null, the same value the field initializer
                // already gave.
                nativeInstance = default(Betriebsname*);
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
            // Both cases run Dispose__PlusMKDispatch; a subclass that overrides this method can
            // separate the finalizer path from explicit disposal.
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
            // Runs only once Dispose(true) returns, keeping the finalizer available if disposal
            // fails.
            GC.SuppressFinalize(this);
        }
    }

} // end of class BetriebsnameNativeWrapper

#pragma warning restore 1591
