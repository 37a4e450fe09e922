/*
 * Links the managed filter to one native CDLCIEL_StrResultsetFilter through a raw pointer that
 * starts at zero. The pointer is handed out untyped through the WrapperBase override and typed for
 * unsafe callers. Explicit disposal and finalization both end in DestroyNativeInstance, so every
 * release path goes through that one method.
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
    public partial class StrResultsetFilterWrapper: WrapperBase, System.IDisposable
    {
        bool disposed;
        /// <summary>
        /// Address of the native instance; it stays zero until a native object is assigned to it.
        /// </summary>
        private unsafe CDLCIEL_StrResultsetFilter* nativeInstance;
        private void Native_Destruct()
        {
            DestroyNativeInstance();
        }

        /// <summary>
        /// Overrides the WrapperBase hook; a zero pointer comes out as IntPtr.Zero.
        /// </summary>
        public override IntPtr GetWrappedNativeInstance()
        {
            unsafe 
            { 
                return new IntPtr((void *) nativeInstance); 
            }
        }
        
        public unsafe CDLCIEL_StrResultsetFilter* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        
        protected unsafe StrResultsetFilterWrapper() 
        {
            nativeInstance = null;
            disposed = false;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches call DestroyNativeInstance.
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
