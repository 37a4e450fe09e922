/*
 * Wraps a text value in a DTString. Assign, Value and the implicit string conversion forward to it
 * unchanged. The reference conversions step down Base to DTString, OMDataType and OMObject,
 * mapping a null instance to null.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
  public class Nachnamen :  NachnamenNativeWrapper
  {
    private Torderel.Pws.Lug.Wrap.OM.DTString @base;
    protected Nachnamen() : base()
    {
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Nachnamen inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Nachnamen inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Nachnamen inst)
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
    /// Disposes the held DTString; a null field skips disposal.
    /// </summary>
    protected override void DisposeBaseTypes()
    {
      this.@base?.Dispose();
    }

    /// <summary>
    /// Writes the string into the DTString and returns this so calls can be chained.
    /// </summary>
    public Torderel.Pws.Lug.Wrap.DT.Nachnamen Assign(string input)
    {
      this.@base.Assign(input);
      return this;
    }

    public string Value()
    {
      return this.@base.Value();
    }

    /// <summary>
    /// No null check, so converting a null Nachnamen throws NullReferenceException.
    /// </summary>
    public static implicit operator string(Nachnamen inst)
    {
      return inst.@base.Value();
    }
  }
}
