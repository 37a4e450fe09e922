/*
 * Holds the native Kennzeichen pointer used by the managed Kennzeichen type and returns it either
 * in an IntPtr for WrapperBase callers or as a typed pointer for unsafe code. The constructor
 * leaves the pointer null and disposed false. Dispose() goes through the virtual Dispose(true),
 * which calls Dispose__PlusMKDispatch, and then suppresses finalization.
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

    public partial class KennzeichenNativeWrapper : WrapperBase, System.IDisposable
    {

        /// <summary>
        /// Whether this instance has been disposed
        /// </summary>
        private bool disposed = false;
        
        /// <summary>
        /// The native instance wrapped
        /// </summary>
        private unsafe Kennzeichen* nativeInstance = null;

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
        /// Returns the native instance as Kennzeichen*
        /// </summary>
        public unsafe Kennzeichen* GetTypedWrappedNativeInstance()
        {
            // Returns the stored pointer itself rather than a copy, so writes through it change
            // the native Kennzeichen.
            return nativeInstance;
        }

        /// <summary>
        /// Create an (empty) wrapper instance
        /// </summary>
        protected KennzeichenNativeWrapper() : base()
        {
            unsafe
            {
                // Sets the pointer to null, so GetWrappedNativeInstance gives IntPtr.Zero at this
                // point.
                nativeInstance = default(Kennzeichen*);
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
            // Dispose__PlusMKDispatch runs for true and false alike; a subclass override can still
            // tell the two apart.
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
            // Placed after Dispose(true) so finalization is cancelled only once disposal has
            // completed.
            GC.SuppressFinalize(this);
        }
    }

} // end of class KennzeichenNativeWrapper

#pragma warning restore 1591
