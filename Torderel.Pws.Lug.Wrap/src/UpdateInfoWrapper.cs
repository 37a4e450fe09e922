/*
 * Ties the managed update descriptor to a native CDLCIEL_UpdateInfo through a raw pointer, zero at
 * construction. The address is available untyped for WrapperBase and typed for unsafe code. Direct
 * disposal and finalization both end in DestroyNativeInstance.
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
    public partial class UpdateInfoWrapper: WrapperBase, System.IDisposable
    {
        bool disposed;
        /// <summary>
        /// The native object's address; zero until a native instance is assigned.
        /// </summary>
        private unsafe CDLCIEL_UpdateInfo* nativeInstance;
        private void Native_Destruct()
        {
            DestroyNativeInstance();
        }

        public override IntPtr GetWrappedNativeInstance()
        {
            // Overrides the WrapperBase hook; zero comes back as IntPtr.Zero, so callers can test
            // for no instance without unsafe code.
            unsafe 
            { 
                return new IntPtr((void *) nativeInstance); 
            }
        }
        
        public unsafe CDLCIEL_UpdateInfo* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        
        protected unsafe UpdateInfoWrapper() 
        {
            nativeInstance = null;
            disposed = false;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Teardown is the same on both paths.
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
