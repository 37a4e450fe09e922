/*
 * Owns a typed pointer to a native Vornamen object and returns it raw or typed, with release going
 * through ReleaseNativeInstance. The pointer is null after construction, so both getters give zero
 * until it is assigned.
 */
namespace Torderel.Pws.Lug.Wrap
{
  public partial class VornamenNativeWrapper : WrapperBase, System.IDisposable
  {
    private bool disposed;
    private unsafe Torderel.Pws.Lug.Wrap.Vornamen* nativeInstance;
    private unsafe void Destroy()
    {
      ReleaseNativeInstance();
    }

    /// <summary>
    /// Gives the address as nint for code that works only against the base type.
    /// </summary>
    public override unsafe nint GetWrappedNativeInstance()
    {
      return (System.IntPtr)((void*)this.nativeInstance);
    }

    public unsafe Torderel.Pws.Lug.Wrap.Vornamen* GetTypedWrappedNativeInstance()
    {
      return this.nativeInstance;
    }

    protected unsafe VornamenNativeWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>
    /// Both branches of disposing make the same release call. The bool is marshalled as one byte.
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
    /// Suppressing finalization after Dispose(true) stops a second, finalizer-driven release.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
