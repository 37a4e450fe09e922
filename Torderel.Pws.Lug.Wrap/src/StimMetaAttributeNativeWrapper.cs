/*
 * Holds the raw StimMetaAttribute pointer behind a managed wrapper and hands it out either as an
 * IntPtr or as a typed pointer. The constructor starts with a null pointer and disposed set to
 * false. Dispose() calls the virtual Dispose(true) and then suppresses finalization; Dispose(bool)
 * runs Dispose__PlusMKDispatch whichever value it receives.
 */
#pragma warning disable 1591

namespace Torderel.Pws.Lug.Wrap
{
    #region External Types

    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using Torderel.Framework.MicroKernel;
    using TC = Torderel.Framework.Interface;

    #endregion

    public partial class StimMetaAttributeNativeWrapper : WrapperBase, System.IDisposable
    {

        /// <summary>
        /// Whether this instance has been disposed
        /// </summary>
        private bool disposed = false;
        
        /// <summary>
        /// The native instance wrapped
        /// </summary>
        private unsafe StimMetaAttribute* nativeInstance = null;

        private void Dispose__MKDispatch()
        {
            Dispose__PlusMKDispatch();
        }

        /// <summary>
        /// Returns the native instance as IntPtr
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // A null pointer comes back as IntPtr.Zero.
            return new IntPtr(nativeInstance);
        }

        /// <summary>
        /// Returns the native instance as StimMetaAttribute*
        /// </summary>
        public unsafe StimMetaAttribute* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        /// <summary>
        /// Create an (empty) wrapper instance
        /// </summary>
        protected StimMetaAttributeNativeWrapper() : base()
        {
            unsafe
            {
                // The default of a pointer type is null, so this matches the field initializer.
                nativeInstance = default(StimMetaAttribute*);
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
            // Both branches do the same work, so the finalizer path and explicit disposal run the
            // same Dispose__PlusMKDispatch call.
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
            // Tells the runtime not to call this object's finalizer; it comes after Dispose(true),
            // so if that throws, finalization stays in place.
            GC.SuppressFinalize(this);
        }
    }


} // end of class StimMetaAttributeNativeWrapper

#pragma warning restore 1591
