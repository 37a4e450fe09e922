/*
 * Supplement type with no members of its own, so all its behaviour lies in the wrapper. The
 * wrapper keeps one native pointer, returns it from both accessors and releases it on Dispose or
 * from the finalizer.
 */
using Torderel.Pws.Lug.Wrap;
using System;

namespace Torderel.Pws.Lug.Wrap.MOFL
{
    public class CDlStimMetaSupplement : CDlStimMetaSupplementWrapper
    {
        protected CDlStimMetaSupplement()
        {
        }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class CDlStimMetaSupplementWrapper : WrapperBase, IDisposable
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

        protected CDlStimMetaSupplementWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        ~CDlStimMetaSupplementWrapper()
        {
            // Releases the native instance when the object is collected without an explicit
            // Dispose call.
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
