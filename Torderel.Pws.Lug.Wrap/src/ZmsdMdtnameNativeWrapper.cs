/*
 * Carries a typed pointer to a native ZMSD_MDTname object and offers it as a raw address or a
 * typed pointer. Release goes through ReleaseNativeInstance. The pointer is null after
 * construction, so both getters return zero until it is assigned.
 */
namespace Torderel.Pws.Lug.Wrap
{
  public partial class ZmsdMdtnameNativeWrapper : WrapperBase, System.IDisposable
  {
    private bool disposed;
    private unsafe Torderel.Pws.Lug.Wrap.ZMSD_MDTname* nativeInstance;
    private unsafe void Destroy()
    {
      ReleaseNativeInstance();
    }

    /// <summary>
    /// Supplies the pointer as nint for code that handles wrappers only through the base type.
    /// </summary>
    public override unsafe nint GetWrappedNativeInstance()
    {
      return (System.IntPtr)((void*)this.nativeInstance);
    }

    public unsafe Torderel.Pws.Lug.Wrap.ZMSD_MDTname* GetTypedWrappedNativeInstance()
    {
      return this.nativeInstance;
    }

    protected unsafe ZmsdMdtnameNativeWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>
    /// The same release call runs whichever value disposing has. The flag is marshalled as one
    /// byte.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        this.ReleaseNativeInstance();
      }
      else
      {
        this.ReleaseNativeInstance();
      }
    }

    /// <summary>
    /// Finalization is suppressed once Dispose(true) has released the instance, so it is not
    /// finalized again.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
