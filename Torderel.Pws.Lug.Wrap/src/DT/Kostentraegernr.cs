/*
 * Exposes a native cost unit number as a string through an LN.DTString in @base. Reads, writes and
 * the string conversion delegate to that DTString, ToString returns the same value, and the other
 * conversions climb its Base chain to OMDataType and OMObject. DisposeBaseTypes frees the DTString
 * before the inherited disposal.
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

    public class Kostentraegernr : KostentraegernrNativeWrapper
    {
        LN.DTString @base = null;

        protected Kostentraegernr() : base()
        {
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Kostentraegernr inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Kostentraegernr inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Kostentraegernr inst) 
        {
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

        public Torderel.Pws.Lug.Wrap.DT.Kostentraegernr Assign(string input)
        {

            // Forwards the text to the DTString and then returns this, so Assign can start a chain
            // of calls.
            @base.Assign(input);

            return this;
        }

        public string Value()
        {

            return @base.Value();
        }

        public static implicit operator string(Torderel.Pws.Lug.Wrap.DT.Kostentraegernr inst)
        {

            return inst.@base.Value();
        }

        public override string ToString()
        {

            // Returns the stored number rather than the type name, so string formatting and
            // interpolation show the value; it needs @base to be set.
            return @base.Value();
        }    }

    // end of class Kostentraegernr

}

#pragma warning restore 1591
