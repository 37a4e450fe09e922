/*
 * Wraps a number in a DTLong. Values are set with Assign and read with Value or the int
 * conversion. Text comes from ConvToStr or ToString on the DTLong's OMDataType base. The
 * conversions to DTLong, OMDataType and OMObject follow Base one level further each and return
 * null for a null instance.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
  public class Mandantennummer :  MandantennummerNativeWrapper
  {
    private Torderel.Pws.Lug.Wrap.OM.DTLong @base;
    protected Mandantennummer() : base()
    {
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTLong(Mandantennummer inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Mandantennummer inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Mandantennummer inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
    }

    public Torderel.Pws.Lug.Wrap.OM.DTLong Base
    {
      get
      {
        return this.@base;
      }
    }

    /// <summary>
    /// Disposes the held DTLong, and skips the step when the field is null.
    /// </summary>
    protected override void DisposeBaseTypes()
    {
      this.@base?.Dispose();
    }

    /// <summary>
    /// Chains by returning this after the DTLong has stored the value.
    /// </summary>
    public Torderel.Pws.Lug.Wrap.DT.Mandantennummer Assign(int input)
    {
      this.@base.Assign(input);
      return this;
    }

    public int Value()
    {
      return this.@base.Value();
    }

    /// <summary>
    /// The format is passed on untouched to the OMDataType base, which produces the text.
    /// </summary>
    public string ConvToStr(string format)
    {
      return this.@base.Base.ConvToStr(format);
    }

    /// <summary>
    /// Unlike the reference conversions, this one lacks a null check, so a null Mandantennummer
    /// throws NullReferenceException.
    /// </summary>
    public static implicit operator int(Mandantennummer inst)
    {
      return inst.@base.Value();
    }

    /// <summary>
    /// Calls ConvToStr with a null format, so the output is the base's default formatting.
    /// </summary>
    public override string ToString()
    {
      return this.@base.Base.ConvToStr((string) null);
    }
  }
}
