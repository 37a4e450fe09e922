/*
 * Keeps the native Kostenstellennr pointer for the managed cost centre number, handing it out as
 * an IntPtr via the WrapperBase override or typed for unsafe access. The pointer begins as null
 * with disposed false. Disposal runs Dispose() into the virtual Dispose(true), which calls
 * Dispose__PlusMKDispatch, and then suppresses finalization.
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

    public partial class KostenstellennrNativeWrapper : WrapperBase, System.IDisposable
    {

        /// <summary>
        /// Whether this instance has been disposed
        /// </summary>
        private bool disposed = false;
        
        /// <summary>
        /// The native instance wrapped
        /// </summary>
        private unsafe Kostenstellennr* nativeInstance = null;

        private void Dispose__MKDispatch()
        {
            Dispose__PlusMKDispatch();
        }

        /// <summary>
        /// Returns the native instance as IntPtr
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // A null pointer gives IntPtr.Zero.
            return new IntPtr(nativeInstance);
        }

        /// <summary>
        /// Returns the native instance as Kostenstellennr*
        /// </summary>
        public unsafe Kostenstellennr* GetTypedWrappedNativeInstance()
        {
            // The typed twin of GetWrappedNativeInstance: the same address, usable for pointer
            // arithmetic.
            return nativeInstance;
        }

        /// <summary>
        /// Create an (empty) wrapper instance
        /// </summary>
        protected KostenstellennrNativeWrapper() : base()
        {
            unsafe
            {
                // Assigning default leaves the pointer null, matching the field initializer.
                nativeInstance = default(Kostenstellennr*);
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
            // True and false lead to the same Dispose__PlusMKDispatch call; only an override can
            // treat them differently.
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
            // Skipped if Dispose(true) throws, so finalization then stays enabled.
            GC.SuppressFinalize(this);
        }
    }

} // end of class KostenstellennrNativeWrapper

#pragma warning restore 1591
