/*
 * Presents a number as a wrapper over a DTLong. Values go in through Assign and come out through
 * Value, the int conversion, ConvToStr or ToString. Each of these forwards to the DTLong or to its
 * OMDataType base. The conversions to DTLong, OMDataType and OMObject walk the Base chain one
 * level further each, and return null for a null instance.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
  public class Beraternummer :  BeraternummerNativeWrapper
  {
    private Torderel.Pws.Lug.Wrap.OM.DTLong @base;
    protected Beraternummer() : base()
    {
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTLong(Beraternummer inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Beraternummer inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Beraternummer inst)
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
    /// Passes disposal on to the held DTLong and skips it when the field is null.
    /// </summary>
    protected override void DisposeBaseTypes()
    {
      this.@base?.Dispose();
    }

    /// <summary>
    /// Returns this so calls can be chained, as in x.Assign(42).Value(), which reads back through
    /// the same DTLong that received 42.
    /// </summary>
    public Torderel.Pws.Lug.Wrap.DT.Beraternummer Assign(int input)
    {
      this.@base.Assign(input);
      return this;
    }

    public int Value()
    {
      return this.@base.Value();
    }

    /// <summary>
    /// Formatting lives on the OMDataType level, not on DTLong, hence the extra Base step.
    /// </summary>
    public string ConvToStr(string format)
    {
      return this.@base.Base.ConvToStr(format);
    }

    /// <summary>
    /// Unlike the reference conversions above, this one does not check for null, so converting a
    /// null Beraternummer throws NullReferenceException.
    /// </summary>
    public static implicit operator int(Beraternummer inst)
    {
      return inst.@base.Value();
    }

    /// <summary>
    /// Passes a null format, so the text is whatever the OMDataType base produces when no format is
    /// given.
    /// </summary>
    public override string ToString()
    {
      return this.@base.Base.ConvToStr((string) null);
    }
  }
}
