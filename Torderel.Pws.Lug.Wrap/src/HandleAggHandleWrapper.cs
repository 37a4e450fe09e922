/*
 * Holds the native CIEL_HandleAggHandle_Festbe_abzug for its managed handle class as a raw
 * pointer, zero after construction. The pointer is handed out untyped for WrapperBase consumers
 * and typed for unsafe callers such as CreateHistId. Both disposal paths finish in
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
    public partial class HandleAggHandleWrapper: WrapperBase, System.IDisposable
    {
        bool disposed;
        /// <summary>
        /// Native handle address; zero until a native instance is attached, and the typed getter
        /// returns it unchanged.
        /// </summary>
        private unsafe CIEL_HandleAggHandle_Festbe_abzug* nativeInstance;
        private void Native_Destruct()
        {
            DestroyNativeInstance();
        }

        public override IntPtr GetWrappedNativeInstance()
        {
            // The unsafe block is needed only for the cast to void*; a zero pointer gives
            // IntPtr.Zero.
            unsafe 
            { 
                return new IntPtr((void *) nativeInstance); 
            }
        }
        
        public unsafe CIEL_HandleAggHandle_Festbe_abzug* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        
        protected unsafe HandleAggHandleWrapper() 
        {
            nativeInstance = null;
            disposed = false;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches destroy the native instance.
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
