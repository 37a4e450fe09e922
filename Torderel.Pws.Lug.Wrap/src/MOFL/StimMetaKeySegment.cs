/*
 * Reads a native key segment. Attriplex is a UTF-16 string whose address sits at offset 0 and is
 * null when that address is zero; FieldId is the 32-bit integer at offset 12. The wrapper below
 * holds the native pointer and releases it on Dispose or at finalization.
 */
using Torderel.Pws.Lug.Wrap;
using System;
using System.Runtime.InteropServices;

namespace Torderel.Pws.Lug.Wrap.MOFL
{
    public class StimMetaKeySegment : StimMetaKeySegmentWrapper
    {
        protected StimMetaKeySegment()
        {
        }

        public string Attriplex
        {
            get
            {
                int text = Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 0);
                if (text == 0)
                    return null;
                return Marshal.PtrToStringUni(new IntPtr(text));
            }
        }

        public int FieldId
        {
            get { return Marshal.ReadInt32(GetTypedWrappedNativeInstance(), 12); }
        }
    }
}

namespace Torderel.Pws.Lug.Wrap
{
    public partial class StimMetaKeySegmentWrapper : WrapperBase, IDisposable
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

        protected StimMetaKeySegmentWrapper()
        {
            nativeInstance = IntPtr.Zero;
            disposed = false;
        }

        ~StimMetaKeySegmentWrapper()
        {
            // The finalizer passes false, but Dispose(bool) releases the native instance either
            // way, so a segment that was never disposed is still released when it is collected.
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
