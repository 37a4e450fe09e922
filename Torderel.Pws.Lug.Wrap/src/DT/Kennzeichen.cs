/*
 * Exposes a native flag as an sbyte value through an LN.DTChar kept in @base. Assign, Value and
 * the sbyte conversion all forward to that DTChar, and the other conversions walk its Base chain
 * up to OMDataType and OMObject. DisposeBaseTypes frees the DTChar and then the inherited part.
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

    public class Kennzeichen : KennzeichenNativeWrapper
    {
        LN.DTChar @base = null;

        protected Kennzeichen() : base()
        {
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTChar(Kennzeichen inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Kennzeichen inst) 
        {
            // Returns null only for a null wrapper; otherwise @base must be set or reading its
            // Base throws.
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Kennzeichen inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }

        public LN.DTChar Base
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

        public Torderel.Pws.Lug.Wrap.DT.Kennzeichen Assign(sbyte input)
        {

            // Writes through to the DTChar; the method then returns this so calls chain, as in
            // flag.Assign(1).Value().
            @base.Assign(input);

            return this;
        }

        public sbyte Value()
        {

            return @base.Value();
        }

        public static implicit operator sbyte(Torderel.Pws.Lug.Wrap.DT.Kennzeichen inst)
        {

            // There is no null test here, so inst and its @base must both be non-null before
            // converting to sbyte.
            return inst.@base.Value();
        }

    } // end of class Kennzeichen

}

#pragma warning restore 1591
