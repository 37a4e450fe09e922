/*
 * Connects the managed new-MA base data to a native CDLCIEL_Data4NewMABase through a raw pointer
 * that the constructor sets to zero. The pointer is offered untyped through the WrapperBase
 * override and typed for unsafe callers. Disposal, explicit or by finalizer, always reaches
 * DestroyNativeInstance.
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
    public partial class Data4NewMaBaseWrapper: WrapperBase, System.IDisposable
    {
        bool disposed;
        /// <summary>
        /// Pointer to the native instance; zero until a native object is assigned.
        /// </summary>
        private unsafe CDLCIEL_Data4NewMABase* nativeInstance;
        private void Native_Destruct()
        {
            DestroyNativeInstance();
        }

        public override IntPtr GetWrappedNativeInstance()
        {
            // Converts the typed pointer to an IntPtr for code that only passes handles around;
            // zero becomes IntPtr.Zero.
            unsafe 
            { 
                return new IntPtr((void *) nativeInstance); 
            }
        }
        
        public unsafe CDLCIEL_Data4NewMABase* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        
        protected unsafe Data4NewMaBaseWrapper() 
        {
            nativeInstance = null;
            disposed = false;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths destroy the native instance.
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
