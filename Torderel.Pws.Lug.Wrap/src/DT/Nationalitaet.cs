/*
 * Gives .NET code typed access to an OMPersAgg object held in a private field. An instance can
 * stand wherever OMPersAgg or a type further down its Base chain is expected. Each implicit
 * conversion follows Base one more step than the one before it: OMOwner, then OMAddressable, then
 * OMObject. Disposal is passed on to the held object.
 */
namespace Torderel.Pws.Lug.Wrap.DT
{
  public class Nationalitaet :  NationalitaetWrapper
  {
    /// <summary>
    /// Every conversion, the Base property and DisposeBaseTypes read this field, so it is the
    /// single link to the wrapped data.
    /// </summary>
    private Torderel.Pws.Lug.Wrap.OM.OMPersAgg @base;
    protected Nationalitaet() : base()
    {
    }

    /// <summary>
    /// Returns the held object itself, or null when inst is null, so passing a null Nationalitaet
    /// never throws here.
    /// </summary>
    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMPersAgg(Nationalitaet inst)
    {
      return object.ReferenceEquals(null, inst) ? null : inst.@base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Nationalitaet inst)
    {
      return object.ReferenceEquals(null, inst) ? null : (Torderel.Pws.Lug.Wrap.OM.OMOwner) inst.@base.Base;
    }

    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Nationalitaet inst)
    {
      return object.ReferenceEquals(null, inst) ? null : (Torderel.Pws.Lug.Wrap.OM.OMAddressable) inst.@base.Base.Base;
    }

    /// <summary>
    /// The deepest step: three Base hops below the held OMPersAgg, still guarded so a null inst
    /// yields null.
    /// </summary>
    public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Nationalitaet inst)
    {
      return object.ReferenceEquals(null, inst) ? null : (Torderel.Pws.Lug.Wrap.OM.OMObject) inst.@base.Base.Base.Base;
    }

    public Torderel.Pws.Lug.Wrap.OM.OMPersAgg Base
    {
      get
      {
        return this.@base;
      }
    }

    /// <summary>
    /// Disposes the held OMPersAgg; when the field is null the method returns without doing
    /// anything.
    /// </summary>
    protected override void DisposeBaseTypes()
    {
      this.@base?.Dispose();
    }
  }
}
