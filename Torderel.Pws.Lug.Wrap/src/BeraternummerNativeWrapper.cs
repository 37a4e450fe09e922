/*
 * Holds a typed pointer to a native Beraternummer object and hands it out either raw or typed.
 * Disposal goes through ReleaseNativeInstance. The constructor starts the pointer at null, so both
 * getters return zero until the pointer is set.
 */
namespace Torderel.Pws.Lug.Wrap
{
  public partial class BeraternummerNativeWrapper : WrapperBase, System.IDisposable
  {
    private bool disposed;
    private unsafe Torderel.Pws.Lug.Wrap.Beraternummer* nativeInstance;
    private unsafe void Destroy()
    {
      ReleaseNativeInstance();
    }

    /// <summary>
    /// Widens the typed pointer to a native-sized integer, so code that only knows the base type
    /// can still pass it on.
    /// </summary>
    public override unsafe nint GetWrappedNativeInstance()
    {
      return (System.IntPtr)((void*)this.nativeInstance);
    }

    public unsafe Torderel.Pws.Lug.Wrap.Beraternummer* GetTypedWrappedNativeInstance()
    {
      return this.nativeInstance;
    }

    protected unsafe BeraternummerNativeWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>
    /// Both values of disposing lead to the same release call. The bool is marshalled as a single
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
    /// Suppressing finalization after Dispose(true) stops the garbage collector from finalizing an
    /// object that is already released.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
