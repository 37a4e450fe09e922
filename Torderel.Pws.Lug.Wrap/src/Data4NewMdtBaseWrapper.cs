/*
 * Pairs the managed new-MDT base data with a native CDLCIEL_Data4NewMDTBase held through a raw
 * pointer that starts at zero. The address is exposed untyped for WrapperBase consumers and typed
 * for unsafe code. Direct disposal and finalization both route to DestroyNativeInstance.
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
    public partial class Data4NewMdtBaseWrapper: WrapperBase, System.IDisposable
    {
        bool disposed;
        /// <summary>
        /// Native instance address; zero until an object is attached, and the getters return it as
        /// is.
        /// </summary>
        private unsafe CDLCIEL_Data4NewMDTBase* nativeInstance;
        private void Native_Destruct()
        {
            DestroyNativeInstance();
        }

        public override IntPtr GetWrappedNativeInstance()
        {
            // The unsafe block is needed only to cast the typed pointer to void* for the IntPtr
            // constructor; zero maps to IntPtr.Zero.
            unsafe 
            { 
                return new IntPtr((void *) nativeInstance); 
            }
        }
        
        public unsafe CDLCIEL_Data4NewMDTBase* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        
        protected unsafe Data4NewMdtBaseWrapper() 
        {
            nativeInstance = null;
            disposed = false;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Explicit disposal and finalization share DestroyNativeInstance.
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
