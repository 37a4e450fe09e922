/*
 * Wraps an integer held in a DTLong. Assign and Value, and the implicit int conversion, forward to
 * it. The reference conversions climb the Base chain to OMDataType and OMObject and return null
 * for a null instance. No string formatting member is offered at this level.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
  public class ZMSD_Nummer :  ZmsdNummerNativeWrapper
  {
    private Torderel.Pws.Lug.Wrap.OM.DTLong @base;
    protected ZMSD_Nummer() : base()
    {
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTLong(ZMSD_Nummer inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(ZMSD_Nummer inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(ZMSD_Nummer inst)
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
    /// Passes disposal on to the DTLong; nothing happens when the field is null.
    /// </summary>
    protected override void DisposeBaseTypes()
    {
      this.@base?.Dispose();
    }

    /// <summary>
    /// Stores the number and returns this, so x.Assign(7).Value() reads back through the same
    /// DTLong.
    /// </summary>
    public Torderel.Pws.Lug.Wrap.DT.ZMSD_Nummer Assign(int input)
    {
      this.@base.Assign(input);
      return this;
    }

    public int Value()
    {
      return this.@base.Value();
    }

    /// <summary>
    /// Has no null guard, so converting a null ZMSD_Nummer throws NullReferenceException.
    /// </summary>
    public static implicit operator int(ZMSD_Nummer inst)
    {
      return inst.@base.Value();
    }
  }
}
