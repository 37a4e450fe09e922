/*
 * Stores a typed pointer to a native Geburtsdatum object and exposes it raw or typed. All
 * releasing is done by ReleaseNativeInstance. The constructor initialises the pointer to null, so
 * both getters return zero until it is set.
 */
namespace Torderel.Pws.Lug.Wrap
{
  public partial class GeburtsdatumNativeWrapper : WrapperBase, System.IDisposable
  {
    private bool disposed;
    private unsafe Torderel.Pws.Lug.Wrap.Geburtsdatum* nativeInstance;
    private unsafe void Destroy()
    {
      ReleaseNativeInstance();
    }

    /// <summary>
    /// Casts the typed pointer to nint so callers of the base type can work with the address.
    /// </summary>
    public override unsafe nint GetWrappedNativeInstance()
    {
      return (System.IntPtr)((void*)this.nativeInstance);
    }

    public unsafe Torderel.Pws.Lug.Wrap.Geburtsdatum* GetTypedWrappedNativeInstance()
    {
      return this.nativeInstance;
    }

    protected unsafe GeburtsdatumNativeWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>
    /// Release is identical for both values of disposing. The parameter crosses as a one-byte
    /// value.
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
    /// Suppressing finalization after the release means the finalizer does not run for this
    /// instance later.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
