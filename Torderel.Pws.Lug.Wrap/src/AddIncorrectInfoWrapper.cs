/*
 * Holds the native CDLCIEL_AddIncorrectInfo for its managed counterpart as a raw pointer,
 * initially zero. GetWrappedNativeInstance gives generic wrapper code an IntPtr, and
 * GetTypedWrappedNativeInstance gives unsafe code the typed pointer. Dispose hands the native
 * object to DestroyNativeInstance, whether it is called directly or from finalization.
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
    public partial class AddIncorrectInfoWrapper: WrapperBase, System.IDisposable
    {
        bool disposed;
        /// <summary>
        /// The only link to the native object; it starts at zero and is read by both getters.
        /// </summary>
        private unsafe CDLCIEL_AddIncorrectInfo* nativeInstance;
        private void Native_Destruct()
        {
            DestroyNativeInstance();
        }

        public override IntPtr GetWrappedNativeInstance()
        {
            unsafe 
            { 
                // Wraps the address in an IntPtr; a zero pointer yields IntPtr.Zero, which callers
                // can test without unsafe code.
                return new IntPtr((void *) nativeInstance); 
            }
        }
        
        public unsafe CDLCIEL_AddIncorrectInfo* GetTypedWrappedNativeInstance()
        {
            return nativeInstance;
        }
        
        protected unsafe AddIncorrectInfoWrapper() 
        {
            nativeInstance = null;
            disposed = false;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The disposing branch tears down at once.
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
