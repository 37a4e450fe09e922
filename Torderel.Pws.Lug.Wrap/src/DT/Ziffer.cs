/*
 * Exposes a native digit as a 16-bit short through an LN.DTShort held in @base. Reads and writes
 * go straight to that DTShort, and conversions to OMDataType and OMObject step up through its Base
 * properties. DisposeBaseTypes disposes the DTShort, clears the field, then continues with the
 * inherited disposal.
 */
#pragma warning disable 1591

namespace Torderel.Pws.Lug.Wrap.DT
{
    #region External Types

    using System.Runtime.ExceptionServices;
    using System.Security;
    using Torderel.Framework.MicroKernel;
    using TC = Torderel.Framework.Interface;
    using LN = Torderel.Pws.Lug.Wrap.OM;

    #endregion

    public class Ziffer : ZifferNativeWrapper
    {
        LN.DTShort @base = null;

        protected Ziffer() : base()
        {
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTShort(Ziffer inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Ziffer inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Ziffer inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }

        public LN.DTShort Base
        {
            get { return @base; }
        }





        protected override void DisposeBaseTypes()
        {
        	if(@base != null) @base.Dispose();
        	@base = null;
            base.DisposeBaseTypes();
        }

        // Inherited Operations

        public Torderel.Pws.Lug.Wrap.DT.Ziffer Assign(short input)
        {

            @base.Assign(input);

            return this;
        }

        public short Value()
        {

            return @base.Value();
        }

        public static implicit operator short(Torderel.Pws.Lug.Wrap.DT.Ziffer inst)
        {

            // Reads inst.@base without a null test, so only a non-null Ziffer that holds a base
            // can be converted to short.
            return inst.@base.Value();
        }

    } // end of class Ziffer

}

#pragma warning restore 1591
