/*
 * Holds the native Wahrheit pointer for the managed truth value type and exposes it as an IntPtr
 * through WrapperBase or as a typed Wahrheit* for unsafe code. After construction the pointer is
 * null and disposed is false. Dispose() calls the virtual Dispose(true), which runs
 * Dispose__PlusMKDispatch, then calls GC.SuppressFinalize.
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

    public partial class WahrheitNativeWrapper : WrapperBase, System.IDisposable
    {

        /// <summary>
        /// Whether this instance has been disposed
        /// </summary>
        private bool disposed = false;
        
        /// <summary>
        /// The native instance wrapped
        /// </summary>
        private unsafe Wahrheit* nativeInstance = null;

        private void Dispose__MKDispatch()
        {
            Dispose__PlusMKDispatch();
        }

        /// <summary>
        /// Returns the native instance as IntPtr
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // new IntPtr over the stored address; a null pointer yields IntPtr.Zero.
            return new IntPtr(nativeInstance);
        }

        /// <summary>
        /// Returns the native instance as Wahrheit*
        /// </summary>
        public unsafe Wahrheit* GetTypedWrappedNativeInstance()
        {
            // Returns the stored pointer unchanged rather than a copy of the native value.
            return nativeInstance;
        }

        /// <summary>
        /// Create an (empty) wrapper instance
        /// </summary>
        protected WahrheitNativeWrapper() : base()
        {
            unsafe
            {
                nativeInstance = default(Wahrheit*);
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
            // Each branch makes the same call, so disposing from Dispose() or from a finalizer
            // does the same work.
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
            // Placed after Dispose(true) so finalization is cancelled only once disposal returns.
            GC.SuppressFinalize(this);
        }
    }

} // end of class WahrheitNativeWrapper

#pragma warning restore 1591
