/*
 * Holds the native CDLCIEL_Data4NewMA for its managed class as a raw pointer that starts at zero.
 * It exposes the pointer as an IntPtr for WrapperBase and as a typed pointer for unsafe callers.
 * It sends both explicit disposal and finalization to DestroyNativeInstance.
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
    public partial class Data4NewMaWrapper: WrapperBase, System.IDisposable
    {
        bool disposed;
        /// <summary>
        /// Address of the wrapped native object; zero until one is attached.
        /// </summary>
        private unsafe CDLCIEL_Data4NewMA* nativeInstance;
        private void Native_Destruct()
        {
            DestroyNativeInstance();
        }

        public override IntPtr GetWrappedNativeInstance()
        {
            // The cast to void* is why this needs an unsafe block; a zero pointer produces
            // IntPtr.Zero.
            unsafe 
            { 
                return new IntPtr((void *) nativeInstance); 
            }
        }
        
        public unsafe CDLCIEL_Data4NewMA* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        
        protected unsafe Data4NewMaWrapper() 
        {
            nativeInstance = null;
            disposed = false;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Direct disposal calls DestroyNativeInstance alone.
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
