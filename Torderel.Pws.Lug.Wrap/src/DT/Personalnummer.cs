/*
 * Holds this number as text in a DTString, not as an integer. Assign, Value and the implicit
 * string conversion go straight to that DTString. The reference conversions reach DTString,
 * OMDataType and OMObject through Base, and each returns null for a null instance.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
  public class Personalnummer :  PersonalnummerNativeWrapper
  {
    private Torderel.Pws.Lug.Wrap.OM.DTString @base;
    protected Personalnummer() : base()
    {
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Personalnummer inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Personalnummer inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Personalnummer inst)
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
    /// Disposes the DTString when one is held.
    /// </summary>
    protected override void DisposeBaseTypes()
    {
      this.@base?.Dispose();
    }

    /// <summary>
    /// Stores the string and returns this for chained calls.
    /// </summary>
    public Torderel.Pws.Lug.Wrap.DT.Personalnummer Assign(string input)
    {
      this.@base.Assign(input);
      return this;
    }

    public string Value()
    {
      return this.@base.Value();
    }

    /// <summary>
    /// Dereferences inst directly, so a null Personalnummer throws NullReferenceException instead
    /// of yielding null.
    /// </summary>
    public static implicit operator string(Personalnummer inst)
    {
      return inst.@base.Value();
    }
  }
}
