/*
 * Owns a typed pointer to a native Datum object and exposes it as a raw address or a typed
 * pointer. All release work goes through ReleaseNativeInstance. Because the constructor sets the
 * pointer to null, both getters return zero until the pointer is assigned.
 */
namespace Torderel.Pws.Lug.Wrap
{
  public partial class DatumNativeWrapper : WrapperBase, System.IDisposable
  {
    private bool disposed;
    private unsafe Torderel.Pws.Lug.Wrap.Datum* nativeInstance;
    private unsafe void Destroy()
    {
      ReleaseNativeInstance();
    }

    /// <summary>
    /// Converting to nint lets callers of the base type hold the address without knowing the Datum
    /// type.
    /// </summary>
    public override unsafe nint GetWrappedNativeInstance()
    {
      return (System.IntPtr)((void*)this.nativeInstance);
    }

    public unsafe Torderel.Pws.Lug.Wrap.Datum* GetTypedWrappedNativeInstance()
    {
      return this.nativeInstance;
    }

    protected unsafe DatumNativeWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>
    /// Whether disposing is true or false, the native instance is released the same way.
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
    /// After releasing, finalization is suppressed so the collector does not queue the object
    /// again.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
