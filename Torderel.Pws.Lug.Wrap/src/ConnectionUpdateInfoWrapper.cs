/*
 * Gives the managed connection update descriptor its native CDLCIEL_ConnectionUpdateInfo through a
 * raw pointer that starts at zero. The pointer is read untyped through the WrapperBase override
 * and typed through GetTypedWrappedNativeInstance. Both disposal routes call
 * DestroyNativeInstance, which keeps native release in one place.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Torderel.Framework.Interface;
using Torderel.Framework.MicroKernel;
using CIELInterface;
using System.Security.Permissions;
using System.Runtime.ExceptionServices;
using Torderel.Pws.Lug.Wrap;
namespace Torderel.Pws.Lug.Wrap
{
    public partial class ConnectionUpdateInfoWrapper: WrapperBase, System.IDisposable
    {
        bool disposed;
        /// <summary>
        /// Native instance address; it stays zero until a native object is attached.
        /// </summary>
        private unsafe CDLCIEL_ConnectionUpdateInfo* nativeInstance;
        private void Native_Destruct()
        {
            DestroyNativeInstance();
        }

        public override IntPtr GetWrappedNativeInstance()
        {
            // Wraps the address as an IntPtr for generic wrapper code; a zero pointer gives
            // IntPtr.Zero.
            unsafe 
            { 
                return new IntPtr((void *) nativeInstance); 
            }
        }
        
        public unsafe CDLCIEL_ConnectionUpdateInfo* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        
        protected unsafe ConnectionUpdateInfoWrapper() 
        {
            nativeInstance = null;
            disposed = false;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal destroys the native instance directly.
            if (disposing) 
            {
                DestroyNativeInstance();
            } 
            else 
            {
                try
                {
                    DestroyNativeInstance();
                }
                finally
                {
                }
            }
        }
        
        /// <summary>
        /// Dispose this instance 
        /// </summary>
        public void Dispose()
        {
            // Releases dependent resources and cleans up unmanaged referenced objects.
            Dispose(true);
        
            // Remove this object from the list of objects that the
            // system garbage collector will finalize when collecting.
            GC.SuppressFinalize(this);
        }
    }
}
