/*
 * Exposes a native first-and-last-name field as a .NET string through an LN.DTString in @base.
 * Assign, Value and the string conversion all delegate to that DTString, while the other
 * conversions walk up its Base chain to OMDataType and OMObject. DisposeBaseTypes releases the
 * DTString before the inherited disposal runs.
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

    public class Vor_und_Nachname : VorUndNachnameNativeWrapper
    {
        LN.DTString @base = null;

        protected Vor_und_Nachname() : base()
        {
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTString(Vor_und_Nachname inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Vor_und_Nachname inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Vor_und_Nachname inst) 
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

        public Torderel.Pws.Lug.Wrap.DT.Vor_und_Nachname Assign(string input)
        {

            // Returning this after the write allows chaining, for example
            // name.Assign(text).Value().
            @base.Assign(input);

            return this;
        }

        public string Value()
        {

            return @base.Value();
        }

        public static implicit operator string(Torderel.Pws.Lug.Wrap.DT.Vor_und_Nachname inst)
        {

            return inst.@base.Value();
        }

    } // end of class Vor_und_Nachname

}

#pragma warning restore 1591
