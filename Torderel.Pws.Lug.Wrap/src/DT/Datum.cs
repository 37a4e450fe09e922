/*
 * Wraps a DTDate so a date can be stored and read as System.DateTime and rendered through
 * ConvToOFL. Assign and Value go to the DTDate itself, while rendering goes one level up to its
 * OMDataType base. The implicit conversions expose DTDate, OMDataType and OMObject by following
 * Base, and each maps null to null.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
  public class Datum :  DatumNativeWrapper
  {
    private Torderel.Pws.Lug.Wrap.OM.DTDate @base;
    protected Datum() : base()
    {
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTDate(Datum inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Datum inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Datum inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
    }

    public Torderel.Pws.Lug.Wrap.OM.DTDate Base
    {
      get
      {
        return this.@base;
      }
    }

    /// <summary>
    /// Releases the held DTDate when one is set; a null field leaves nothing to dispose.
    /// </summary>
    protected override void DisposeBaseTypes()
    {
      this.@base?.Dispose();
    }

    /// <summary>
    /// Stores the date in the DTDate and returns this, so Assign(d).Value() reads back through the
    /// same object.
    /// </summary>
    public Torderel.Pws.Lug.Wrap.DT.Datum Assign(System.DateTime input)
    {
      this.@base.Assign(input);
      return this;
    }

    public System.DateTime Value()
    {
      return this.@base.Value();
    }

    /// <summary>
    /// buffer receives the rendered text for the given device, and the returned TLOutputFormat
    /// comes from the OMDataType base. This overload leaves the choice of format to that base.
    /// </summary>
    public Torderel.Pws.Lug.Wrap.TL.TLOutputFormat ConvToOFL(out string buffer, Torderel.Pws.Lug.Wrap.TL.TLOutputFormat.EDevice iDevice)
    {
      return this.@base.Base.ConvToOFL(out buffer, iDevice);
    }

    /// <summary>
    /// Same as the overload above, but passes an explicit format through unchanged.
    /// </summary>
    public Torderel.Pws.Lug.Wrap.TL.TLOutputFormat ConvToOFL(out string buffer, Torderel.Pws.Lug.Wrap.TL.TLOutputFormat.EDevice iDevice, Torderel.Pws.Lug.Wrap.TL.TLOutputFormat format)
    {
      return this.@base.Base.ConvToOFL(out buffer, iDevice, format);
    }

    /// <summary>
    /// Dereferences inst without a null check, so a null Datum throws NullReferenceException rather
    /// than yielding a default date.
    /// </summary>
    public static implicit operator System.DateTime(Datum inst)
    {
      return inst.@base.Value();
    }
  }
}
