/*
 * Holds the native StimMetaSpecialAttribute pointer that the managed MOFL StimMetaSpecialAttribute
 * reads its fields from by byte offset. The pointer is exposed as an IntPtr through the
 * WrapperBase override and as a typed pointer for those unsafe reads, and it starts null in the
 * constructor. Dispose() calls the virtual Dispose(true), which runs Dispose__PlusMKDispatch, then
 * suppresses finalization.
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

    public partial class StimMetaSpecialAttributeNativeWrapper : WrapperBase, System.IDisposable
    {

        /// <summary>
        /// Whether this instance has been disposed
        /// </summary>
        private bool disposed = false;
        
        /// <summary>
        /// The native instance wrapped
        /// </summary>
        private unsafe StimMetaSpecialAttribute* nativeInstance = null;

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
        /// Returns the native instance as StimMetaSpecialAttribute*
        /// </summary>
        public unsafe StimMetaSpecialAttribute* GetTypedWrappedNativeInstance()
        {
            // The managed subclass casts this pointer to byte* and reads at offsets 0, 16, 20 and
            // 24, so it must point at a live native object before any property is read.
            return nativeInstance;
        }

        /// <summary>
        /// Create an (empty) wrapper instance
        /// </summary>
        protected StimMetaSpecialAttributeNativeWrapper() : base()
        {
            unsafe
            {
                nativeInstance = default(StimMetaSpecialAttribute*);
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
            // Both branches are the same; the flag changes nothing here.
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
            // Runs after Dispose(true) returns, so a throwing disposal leaves finalization
            // enabled.
            GC.SuppressFinalize(this);
        }
    }

} // end of class StimMetaSpecialAttributeNativeWrapper

#pragma warning restore 1591
