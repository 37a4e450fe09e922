/*
 * Backs the managed main service with a native CDLCIEL_MainService held through a raw pointer,
 * zero until assigned. The address is exposed untyped for WrapperBase and typed for unsafe code.
 * Disposal and finalization both finish in DestroyNativeInstance.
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
    public partial class MainServiceWrapper: WrapperBase, System.IDisposable
    {
        bool disposed;
        /// <summary>
        /// Address of the native service object; zero until a native instance is attached.
        /// </summary>
        private unsafe CDLCIEL_MainService* nativeInstance;
        private void Native_Destruct()
        {
            DestroyNativeInstance();
        }

        public override IntPtr GetWrappedNativeInstance()
        {
            // The unsafe block only casts the typed pointer to void* for IntPtr; zero yields
            // IntPtr.Zero.
            unsafe 
            { 
                return new IntPtr((void *) nativeInstance); 
            }
        }
        
        public unsafe CDLCIEL_MainService* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        
        protected unsafe MainServiceWrapper() 
        {
            nativeInstance = null;
            disposed = false;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches release the native side.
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
