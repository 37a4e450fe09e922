/*
 * Stores a typed pointer to a native Nachnamen object and offers it as a raw address or a typed
 * pointer. Release is done through ReleaseNativeInstance. The constructor leaves the pointer null,
 * so both getters report zero until it is set.
 */
namespace Torderel.Pws.Lug.Wrap
{
  public partial class NachnamenNativeWrapper : WrapperBase, System.IDisposable
  {
    private bool disposed;
    private unsafe Torderel.Pws.Lug.Wrap.Nachnamen* nativeInstance;
    private unsafe void Destroy()
    {
      ReleaseNativeInstance();
    }

    /// <summary>
    /// Casts the pointer to nint for use through the base type.
    /// </summary>
    public override unsafe nint GetWrappedNativeInstance()
    {
      return (System.IntPtr)((void*)this.nativeInstance);
    }

    public unsafe Torderel.Pws.Lug.Wrap.Nachnamen* GetTypedWrappedNativeInstance()
    {
      return this.nativeInstance;
    }

    protected unsafe NachnamenNativeWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>
    /// ReleaseNativeInstance runs the same way whether disposing is true or false. The flag is
    /// marshalled as one byte.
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
    /// SuppressFinalize follows the release so the object is not queued for finalization
    /// afterwards.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
