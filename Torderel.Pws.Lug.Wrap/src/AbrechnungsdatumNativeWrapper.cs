/*
 * Keeps a typed pointer to a native Abrechnungsdatum object and returns it raw or typed. Release
 * is left to ReleaseNativeInstance. The pointer starts at null in the constructor, so until it is
 * assigned both getters report zero.
 */
namespace Torderel.Pws.Lug.Wrap
{
  public partial class AbrechnungsdatumNativeWrapper : WrapperBase, System.IDisposable
  {
    private bool disposed;
    private unsafe Torderel.Pws.Lug.Wrap.Abrechnungsdatum* nativeInstance;
    private unsafe void Destroy()
    {
      ReleaseNativeInstance();
    }

    /// <summary>
    /// Gives the pointer as a native-sized integer for code working only against the base type.
    /// </summary>
    public override unsafe nint GetWrappedNativeInstance()
    {
      return (System.IntPtr)((void*)this.nativeInstance);
    }

    public unsafe Torderel.Pws.Lug.Wrap.Abrechnungsdatum* GetTypedWrappedNativeInstance()
    {
      return this.nativeInstance;
    }

    protected unsafe AbrechnungsdatumNativeWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>
    /// The disposing flag does not change behaviour: either way ReleaseNativeInstance runs. The
    /// flag is marshalled as one byte.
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
    /// Calling Dispose(true) first and then suppressing finalization keeps the object from being
    /// finalized after it is already released.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
