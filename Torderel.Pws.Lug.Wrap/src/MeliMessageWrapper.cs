/*
 * Attaches the managed message to a native MELIMessage through a raw pointer that the constructor
 * sets to zero. The address is exposed untyped for WrapperBase and typed for the field reads in
 * MELIMessage. Both disposal paths end in DestroyNativeInstance.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using Torderel.Framework.Interface;
using Torderel.Framework.MicroKernel;
using MELIInterface;
using System.Security.Permissions;
using System.Runtime.ExceptionServices;
using Torderel.Pws.Lug.Wrap;
namespace Torderel.Pws.Lug.Wrap
{
    public partial class MeliMessageWrapper: WrapperBase, System.IDisposable
    {
        bool disposed;
        /// <summary>
        /// Address of the native message; MELIMessage reads its fields straight from this memory.
        /// </summary>
        private unsafe MELIMessage* nativeInstance;
        private void Native_Destruct()
        {
            DestroyNativeInstance();
        }

        public override IntPtr GetWrappedNativeInstance()
        {
            // Wraps the address as an IntPtr; zero gives IntPtr.Zero.
            unsafe 
            { 
                return new IntPtr((void *) nativeInstance); 
            }
        }
        
        public unsafe MELIMessage* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        
        protected unsafe MeliMessageWrapper() 
        {
            nativeInstance = null;
            disposed = false;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal and finalization both call DestroyNativeInstance.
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
