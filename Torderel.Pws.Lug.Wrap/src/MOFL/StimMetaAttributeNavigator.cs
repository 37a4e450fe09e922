/*
 * Navigator type with no members of its own. Its wrapper keeps the native pointer, hands it out
 * through both accessor methods and releases it on Dispose or from the finalizer.
 */
using Torderel.Pws.Lug.Wrap;
using System;

namespace Torderel.Pws.Lug.Wrap.MOFL
{
    public class StimMetaAttributeNavigator : StimMetaAttributeNavigatorWrapper
    {
        protected StimMetaAttributeNavigator()
        {
        }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class StimMetaAttributeNavigatorWrapper : WrapperBase, IDisposable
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

        protected StimMetaAttributeNavigatorWrapper()
        {
            // Starts at IntPtr.Zero, so both accessors return a zero pointer until the instance is
            // set.
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        ~StimMetaAttributeNavigatorWrapper()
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
