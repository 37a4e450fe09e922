/*
 * Exposes a text value held in a DTString. Assign and Value, plus the implicit string conversion,
 * pass straight to it. The reference conversions reach DTString, OMDataType and OMObject by
 * following Base, each mapping null to null. Unlike the numeric wrappers, no formatting member is
 * offered here.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
  public class ZMSD_MDTname :  ZmsdMdtnameNativeWrapper
  {
    private Torderel.Pws.Lug.Wrap.OM.DTString @base;
    protected ZMSD_MDTname() : base()
    {
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(ZMSD_MDTname inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(ZMSD_MDTname inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(ZMSD_MDTname inst)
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
    /// Disposes the DTString when the field holds one.
    /// </summary>
    protected override void DisposeBaseTypes()
    {
      this.@base?.Dispose();
    }

    /// <summary>
    /// Returns this so an assignment can be followed directly by another call on the same wrapper.
    /// </summary>
    public Torderel.Pws.Lug.Wrap.DT.ZMSD_MDTname Assign(string input)
    {
      this.@base.Assign(input);
      return this;
    }

    public string Value()
    {
      return this.@base.Value();
    }

    /// <summary>
    /// Reads the value without a null check, so a null ZMSD_MDTname throws NullReferenceException
    /// rather than giving null.
    /// </summary>
    public static implicit operator string(ZMSD_MDTname inst)
    {
      return inst.@base.Value();
    }
  }
}
