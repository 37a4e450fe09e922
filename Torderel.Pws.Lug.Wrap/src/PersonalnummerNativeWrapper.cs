/*
 * Holds a typed pointer to a native Personalnummer object and hands it out raw or typed. Release
 * work is done in ReleaseNativeInstance. Because the constructor sets the pointer to null, both
 * getters return zero until it is assigned.
 */
namespace Torderel.Pws.Lug.Wrap
{
  public partial class PersonalnummerNativeWrapper : WrapperBase, System.IDisposable
  {
    private bool disposed;
    private unsafe Torderel.Pws.Lug.Wrap.Personalnummer* nativeInstance;
    private unsafe void Destroy()
    {
      ReleaseNativeInstance();
    }

    /// <summary>
    /// Widens the pointer to nint so the base type can expose it without knowing Personalnummer.
    /// </summary>
    public override unsafe nint GetWrappedNativeInstance()
    {
      return (System.IntPtr)((void*)this.nativeInstance);
    }

    public unsafe Torderel.Pws.Lug.Wrap.Personalnummer* GetTypedWrappedNativeInstance()
    {
      return this.nativeInstance;
    }

    protected unsafe PersonalnummerNativeWrapper()
    {
      this.nativeInstance = null;
      this.disposed = false;
    }

    /// <summary>
    /// The two values of disposing lead to the same release. The parameter is marshalled as one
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
    /// After Dispose(true), finalization is suppressed so the object is not finalized again.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      System.GC.SuppressFinalize(this);
    }
  }
}
