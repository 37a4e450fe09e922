/*
 * Exposes a native cost centre number as a string, backed by an LN.DTString kept in @base. Assign,
 * Value, the string conversion and ToString all read or write that DTString, and conversions to
 * OMDataType and OMObject go up its Base properties. DisposeBaseTypes releases the DTString,
 * clears the field and then hands on to the inherited disposal.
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

    public class Kostenstellennr : KostenstellennrNativeWrapper
    {
        LN.DTString @base = null;

        protected Kostenstellennr() : base()
        {
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Kostenstellennr inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Kostenstellennr inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Kostenstellennr inst) 
        {
            // Two Base steps, DTString to OMDataType and then OMDataType to OMObject; only a null
            // wrapper short-circuits to null.
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }

        public LN.DTString Base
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

        public Torderel.Pws.Lug.Wrap.DT.Kostenstellennr Assign(string input)
        {

            @base.Assign(input);

            return this;
        }

        public string Value()
        {

            return @base.Value();
        }

        public static implicit operator string(Torderel.Pws.Lug.Wrap.DT.Kostenstellennr inst)
        {

            return inst.@base.Value();
        }

        public override string ToString()
        {

            // Overridden so that printing or formatting the wrapper yields the number itself;
            // @base must be set first.
            return @base.Value();
        }    }

    // end of class Kostenstellennr

}

#pragma warning restore 1591
