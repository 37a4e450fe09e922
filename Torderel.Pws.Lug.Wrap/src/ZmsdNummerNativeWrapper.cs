/*
 * Keeps a typed pointer to a native ZMSD_Nummer object and returns it raw or typed. The actual
 * release is done by ReleaseNativeInstance. Since the constructor sets the pointer to null, both
 * getters give zero until it is set.
 */
namespace Torderel.Pws.Lug.Wrap
{
  public partial class ZmsdNummerNativeWrapper : WrapperBase, System.IDisposable
  {
    private bool disposed;
    private unsafe Torderel.Pws.Lug.Wrap.ZMSD_Nummer* nativeInstance;
    private unsafe void Destroy()
    {
      ReleaseNativeInstance();
    }

    /// <summary>
    /// Returns the address widened to nint so base-type callers need not know ZMSD_Nummer.
    /// </summary>
    public override unsafe nint GetWrappedNativeInstance()
    {
      return (System.IntPtr)((void*)this.nativeInstance);
    }

    public unsafe Torderel.Pws.Lug.Wrap.ZMSD_Nummer* GetTypedWrappedNativeInstance()
    {
      return this.nativeInstance;
    }

    protected unsafe ZmsdNummerNativeWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>
    /// Either value of disposing triggers the same release. The bool is marshalled as a single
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
    /// SuppressFinalize after Dispose(true) stops a later finalizer run for an already released
    /// object.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
