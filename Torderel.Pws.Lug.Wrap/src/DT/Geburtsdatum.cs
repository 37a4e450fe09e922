/*
 * Wraps a Datum wrapper, so reads and writes step through it. Assign and Value work on the DTDate
 * under the Datum, and ConvToOFL works on the OMDataType one level lower. The implicit conversions
 * expose the Datum, DTDate, OMDataType and OMObject levels in turn, and give null for a null
 * instance.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
  public class Geburtsdatum :  GeburtsdatumNativeWrapper
  {
    private Torderel.Pws.Lug.Wrap.DT.Datum @base;
    protected Geburtsdatum() : base()
    {
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.DT.Datum(Geburtsdatum inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTDate(Geburtsdatum inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Geburtsdatum inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Geburtsdatum inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base;
    }

    public Torderel.Pws.Lug.Wrap.DT.Datum Base
    {
      get
      {
        return this.@base;
      }
    }

    /// <summary>
    /// Hands disposal to the held Datum when one is present.
    /// </summary>
    protected override void DisposeBaseTypes()
    {
      this.@base?.Dispose();
    }

    /// <summary>
    /// Only the overload with an explicit format is offered. It forwards to the OMDataType under
    /// the Datum's DTDate, and buffer receives the text.
    /// </summary>
    public Torderel.Pws.Lug.Wrap.TL.TLOutputFormat ConvToOFL(out string buffer, Torderel.Pws.Lug.Wrap.TL.TLOutputFormat.EDevice iDevice, Torderel.Pws.Lug.Wrap.TL.TLOutputFormat format)
    {
      return this.@base.Base.Base.ConvToOFL(out buffer, iDevice, format);
    }

    /// <summary>
    /// Writes through the Datum's DTDate rather than Datum.Assign, which reaches the same object,
    /// and returns this for chaining.
    /// </summary>
    public Torderel.Pws.Lug.Wrap.DT.Geburtsdatum Assign(System.DateTime input)
    {
      this.@base.Base.Assign(input);
      return this;
    }

    public System.DateTime Value()
    {
      return this.@base.Base.Value();
    }

    /// <summary>
    /// inst is dereferenced without a check, so null throws NullReferenceException.
    /// </summary>
    public static implicit operator System.DateTime(Geburtsdatum inst)
    {
      return inst.@base.Base.Value();
    }
  }
}
