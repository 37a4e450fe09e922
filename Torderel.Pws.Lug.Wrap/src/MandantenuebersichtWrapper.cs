/*
 * Holds the native pointer of a client-overview record and returns it from both accessor methods.
 * It releases the pointer through Dispose(bool), whether Dispose is called or the finalizer runs.
 * Dispose suppresses finalization, so the finalizer does not release the pointer again.
 */
using System;


namespace Torderel.Pws.Lug.Wrap
{
    public partial class MandantenuebersichtWrapper : WrapperBase, IDisposable
    {
        private bool disposed;
        private IntPtr nativeInstance;

        public override IntPtr GetWrappedNativeInstance()
        {
            return nativeInstance;
        }

        public IntPtr GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected MandantenuebersichtWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        ~MandantenuebersichtWrapper()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
