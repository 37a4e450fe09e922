/*
 * Keeps the native Vor_und_Nachname pointer for the managed name type and returns it untyped as an
 * IntPtr for WrapperBase or typed for unsafe access. The pointer is null after construction and
 * disposed is false. Disposal goes from Dispose() to the virtual Dispose(true) to
 * Dispose__PlusMKDispatch, followed by GC.SuppressFinalize.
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

    public partial class VorUndNachnameNativeWrapper : WrapperBase, System.IDisposable
    {

        /// <summary>
        /// Whether this instance has been disposed
        /// </summary>
        private bool disposed = false;
        
        /// <summary>
        /// The native instance wrapped
        /// </summary>
        private unsafe Vor_und_Nachname* nativeInstance = null;

        private void Dispose__MKDispatch()
        {
            // Makes the same single call as both branches of Dispose(bool).
            Dispose__PlusMKDispatch();
        }

        /// <summary>
        /// Returns the native instance as IntPtr
        /// </summary>
        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // new IntPtr over a null pointer returns IntPtr.Zero, so no special case is needed for
            // an unset instance.
            return new IntPtr(nativeInstance);
        }

        /// <summary>
        /// Returns the native instance as Vor_und_Nachname*
        /// </summary>
        public unsafe Vor_und_Nachname* GetTypedWrappedNativeInstance()
        {
            // Returns the stored address unchanged; writes through it reach the native object
            // directly.
            return nativeInstance;
        }

        /// <summary>
        /// Create an (empty) wrapper instance
        /// </summary>
        protected VorUndNachnameNativeWrapper() : base()
        {
            unsafe
            {
                nativeInstance = default(Vor_und_Nachname*);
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
            // Either value of disposing leads to the one Dispose__PlusMKDispatch call.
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
            // Comes after Dispose(true), so if disposal throws, finalization is not suppressed.
            GC.SuppressFinalize(this);
        }
    }

} // end of class VorUndNachnameNativeWrapper

#pragma warning restore 1591
