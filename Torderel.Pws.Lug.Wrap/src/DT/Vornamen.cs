/*
 * Exposes a text value held in a DTString. Assign, Value and the string conversion pass straight
 * through to it. The reference conversions follow Base to DTString, OMDataType and OMObject, and
 * return null when the instance is null.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
  public class Vornamen :  VornamenNativeWrapper
  {
    private Torderel.Pws.Lug.Wrap.OM.DTString @base;
    protected Vornamen() : base()
    {
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Vornamen inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Vornamen inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Vornamen inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
    }

    public Torderel.Pws.Lug.Wrap.OM.DTString Base
    {
      get
      {
        return this.@base;
      }
    }

    /// <summary>
    /// Disposes the DTString if present and does nothing otherwise.
    /// </summary>
    protected override void DisposeBaseTypes()
    {
      this.@base?.Dispose();
    }

    /// <summary>
    /// Stores the string and returns this for chaining.
    /// </summary>
    public Torderel.Pws.Lug.Wrap.DT.Vornamen Assign(string input)
    {
      this.@base.Assign(input);
      return this;
    }

    public string Value()
    {
      return this.@base.Value();
    }

    /// <summary>
    /// inst is not checked for null, so a null Vornamen throws NullReferenceException.
    /// </summary>
    public static implicit operator string(Vornamen inst)
    {
      return inst.@base.Value();
    }
  }
}
