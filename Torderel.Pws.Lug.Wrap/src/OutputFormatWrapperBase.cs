/*
 * Holds the typed pointer to a native TLOutputFormat, starting null, and returns it raw for
 * generic native calls or typed for direct use. Both Dispose and InternalDispose end in
 * ReleaseNativeInstance, and the disposing argument is ignored.
 */
namespace Torderel.Pws.Lug.Wrap
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    public partial class OutputFormatWrapperBase : WrapperBase, IDisposable
    {
        private bool disposed;

        private unsafe TLOutputFormat* nativeInstance;

        private void InternalDispose()
        {
            ReleaseNativeInstance();
        }

        public override unsafe IntPtr GetWrappedNativeInstance()
        {
            // The raw IntPtr form is what the registry and GetOrCreateWrapper work with.
            return (IntPtr)(void*)nativeInstance;
        }

        public unsafe TLOutputFormat* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }

        protected unsafe OutputFormatWrapperBase()
        {
            nativeInstance = null;
            disposed = false;
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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
