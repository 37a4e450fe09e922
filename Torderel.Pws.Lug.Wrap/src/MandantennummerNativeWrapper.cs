/*
 * Holds a typed pointer to a native Mandantennummer object, available raw or typed. Releasing it
 * is delegated to ReleaseNativeInstance. The pointer is set to null in the constructor, so both
 * getters return zero until it is assigned.
 */
namespace Torderel.Pws.Lug.Wrap
{
  public partial class MandantennummerNativeWrapper : WrapperBase, System.IDisposable
  {
    private bool disposed;
    private unsafe Torderel.Pws.Lug.Wrap.Mandantennummer* nativeInstance;
    private unsafe void Destroy()
    {
      ReleaseNativeInstance();
    }

    /// <summary>
    /// Gives the pointer as a native-sized integer for code that only sees the base type.
    /// </summary>
    public override unsafe nint GetWrappedNativeInstance()
    {
      return (System.IntPtr)((void*)this.nativeInstance);
    }

    public unsafe Torderel.Pws.Lug.Wrap.Mandantennummer* GetTypedWrappedNativeInstance()
    {
      return this.nativeInstance;
    }

    protected unsafe MandantennummerNativeWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>
    /// Releasing does not depend on disposing; both branches call ReleaseNativeInstance. The flag
    /// is marshalled as one byte.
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
    /// Suppressing finalization here keeps the object from being finalized after it has been
    /// released.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
