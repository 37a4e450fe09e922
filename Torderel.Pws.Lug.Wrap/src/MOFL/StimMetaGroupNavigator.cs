/*
 * Group navigator type with no members of its own. The wrapper stores the native pointer, returns
 * it from GetWrappedNativeInstance and GetTypedWrappedNativeInstance, and releases it through
 * Dispose(bool).
 */
using Torderel.Pws.Lug.Wrap;
using System;

namespace Torderel.Pws.Lug.Wrap.MOFL
{
    public class StimMetaGroupNavigator : StimMetaGroupNavigatorWrapper
    {
        protected StimMetaGroupNavigator()
        {
        }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class StimMetaGroupNavigatorWrapper : WrapperBase, IDisposable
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

        protected StimMetaGroupNavigatorWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        ~StimMetaGroupNavigatorWrapper()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Called with true from Dispose and with false from the finalizer; the flag does not
            // change what is released.
            ReleaseNativeInstance();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
