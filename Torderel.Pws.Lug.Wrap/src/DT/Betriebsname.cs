/*
 * Exposes a native company name as a string, backed by an LN.DTString held in @base. Every read or
 * write is forwarded to that DTString, and conversions up to OMDataType and OMObject follow its
 * Base properties one level each. DisposeBaseTypes disposes the DTString, nulls the field and then
 * calls the inherited version.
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

    public class Betriebsname : BetriebsnameNativeWrapper
    {
        LN.DTString @base = null;

        protected Betriebsname() : base()
        {
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Betriebsname inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Betriebsname inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Betriebsname inst) 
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
            // Runs after the local release so the inherited types are disposed too.
            base.DisposeBaseTypes();
        }

        // Inherited Operations

        public Torderel.Pws.Lug.Wrap.DT.Betriebsname Assign(string input)
        {

            @base.Assign(input);

            return this;
        }

        public string Value()
        {

            return @base.Value();
        }

        public static implicit operator string(Torderel.Pws.Lug.Wrap.DT.Betriebsname inst)
        {

            // Needs a non-null inst with @base set; there is no null test before the Value call.
            return inst.@base.Value();
        }

    } // end of class Betriebsname

}

#pragma warning restore 1591
