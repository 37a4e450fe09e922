/*
 * Stores the native Kostentraegernr pointer behind the managed cost unit number and returns it as
 * an IntPtr for WrapperBase callers or as a typed pointer for unsafe code. The constructor sets
 * the pointer to null and disposed to false. Dispose() runs the virtual Dispose(true), which calls
 * Dispose__PlusMKDispatch, and then calls GC.SuppressFinalize.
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

    public partial class KostentraegernrNativeWrapper : WrapperBase, System.IDisposable
    {

        /// <summary>
        /// Whether this instance has been disposed
        /// </summary>
        private bool disposed = false;
        
        /// <summary>
        /// The native instance wrapped
        /// </summary>
        private unsafe Kostentraegernr* nativeInstance = null;

        private void Dispose__MKDispatch()
        {
            // Same call that both branches of Dispose(bool) make.
            Dispose__PlusMKDispatch();
        }

        /// <summary>
        /// Returns the native instance as IntPtr
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // Wraps the address without touching the native object; a null pointer becomes
            // IntPtr.Zero.
            return new IntPtr(nativeInstance);
        }

        /// <summary>
        /// Returns the native instance as Kostentraegernr*
        /// </summary>
        public unsafe Kostentraegernr* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        /// <summary>
        /// Create an (empty) wrapper instance
        /// </summary>
        protected KostentraegernrNativeWrapper() : base()
        {
            unsafe
            {
                nativeInstance = default(Kostentraegernr*);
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
            // The switch covers true and false and both branches are identical, so the outcome
            // never depends on the argument.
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
            // Follows Dispose(true), so finalization is skipped only after disposal has completed
            // without an exception.
            GC.SuppressFinalize(this);
        }
    }

} // end of class KostentraegernrNativeWrapper

#pragma warning restore 1591
