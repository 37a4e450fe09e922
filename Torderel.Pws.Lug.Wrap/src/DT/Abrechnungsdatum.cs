/*
 * Holds a Datum wrapper instead of a DTDate directly, so every operation reaches two or three Base
 * steps down. Assign and Value use the DTDate under the Datum, while IsDefined and ConvToOFL use
 * the OMDataType below that. The implicit conversions cover each level from Datum to OMObject, and
 * each returns null for a null instance.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
  public class Abrechnungsdatum :  AbrechnungsdatumNativeWrapper
  {
    private Torderel.Pws.Lug.Wrap.DT.Datum @base;
    protected Abrechnungsdatum() : base()
    {
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.DT.Datum(Abrechnungsdatum inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base;
    }

    /// <summary>
    /// One Base hop: the Datum's own DTDate.
    /// </summary>
    public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTDate(Abrechnungsdatum inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Abrechnungsdatum inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Abrechnungsdatum inst)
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
    /// Disposes the held Datum wrapper as a whole; a null field is skipped.
    /// </summary>
    protected override void DisposeBaseTypes()
    {
      this.@base?.Dispose();
    }

    /// <summary>
    /// Writes straight to the DTDate and bypasses Datum.Assign. The stored value is the same,
    /// because Datum.Assign forwards to that same DTDate.
    /// </summary>
    public Torderel.Pws.Lug.Wrap.DT.Abrechnungsdatum Assign(System.DateTime input)
    {
      this.@base.Base.Assign(input);
      return this;
    }

    public System.DateTime Value()
    {
      return this.@base.Base.Value();
    }

    /// <summary>
    /// The bool return is marshalled as one byte. The answer comes from the OMDataType under the
    /// Datum's DTDate.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public bool IsDefined()
    {
      return this.@base.Base.Base.IsDefined();
    }

    /// <summary>
    /// Equivalent to calling ConvToOFL on the held Datum, since both reach the same OMDataType.
    /// </summary>
    public Torderel.Pws.Lug.Wrap.TL.TLOutputFormat ConvToOFL(out string buffer, Torderel.Pws.Lug.Wrap.TL.TLOutputFormat.EDevice iDevice)
    {
      return this.@base.Base.Base.ConvToOFL(out buffer, iDevice);
    }

    public Torderel.Pws.Lug.Wrap.TL.TLOutputFormat ConvToOFL(out string buffer, Torderel.Pws.Lug.Wrap.TL.TLOutputFormat.EDevice iDevice, Torderel.Pws.Lug.Wrap.TL.TLOutputFormat format)
    {
      return this.@base.Base.Base.ConvToOFL(out buffer, iDevice, format);
    }

    /// <summary>
    /// No null check here, so a null Abrechnungsdatum throws NullReferenceException on the first
    /// dereference.
    /// </summary>
    public static implicit operator System.DateTime(Abrechnungsdatum inst)
    {
      return inst.@base.Base.Value();
    }
  }
}
