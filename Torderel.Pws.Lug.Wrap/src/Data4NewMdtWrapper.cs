/*
 * Keeps the native CDLCIEL_Data4NewMDT behind its managed class through a raw pointer, zero at
 * construction. Generic code gets the address as an IntPtr, and unsafe code gets the typed
 * pointer. Both disposal paths end in DestroyNativeInstance, so the native side is released in
 * exactly one place.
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
    public partial class Data4NewMdtWrapper: WrapperBase, System.IDisposable
    {
        bool disposed;
        /// <summary>
        /// Raw address of the native object; zero means none has been attached yet.
        /// </summary>
        private unsafe CDLCIEL_Data4NewMDT* nativeInstance;
        private void Native_Destruct()
        {
            DestroyNativeInstance();
        }

        public override IntPtr GetWrappedNativeInstance()
        {
            // Returns the same address untyped for the WrapperBase contract; a zero pointer gives
            // IntPtr.Zero.
            unsafe 
            { 
                return new IntPtr((void *) nativeInstance); 
            }
        }
        
        public unsafe CDLCIEL_Data4NewMDT* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        
        protected unsafe Data4NewMdtWrapper() 
        {
            nativeInstance = null;
            disposed = false;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing true, teardown runs directly.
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
