/*
 * Exposes a native truth value as an sbyte through an LN.DTChar held in @base. Assign, Value and
 * the sbyte conversion forward to the DTChar, and the other conversions step up its Base chain to
 * OMDataType and OMObject. DisposeBaseTypes releases the DTChar and then the inherited types.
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

    public class Wahrheit : WahrheitNativeWrapper
    {
        /// <summary>
        /// Null at construction and again after DisposeBaseTypes; while it is null, Base also
        /// returns null.
        /// </summary>
        LN.DTChar @base = null;

        protected Wahrheit() : base()
        {
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.DTChar(Wahrheit inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Wahrheit inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Wahrheit inst) 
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

        public Torderel.Pws.Lug.Wrap.DT.Wahrheit Assign(sbyte input)
        {

            @base.Assign(input);

            return this;
        }

        /// <summary>
        /// The sbyte comes straight from the DTChar; the wrapper does not map it to bool or check
        /// its range.
        /// </summary>
        public sbyte Value()
        {

            return @base.Value();
        }

        public static implicit operator sbyte(Torderel.Pws.Lug.Wrap.DT.Wahrheit inst)
        {

            return inst.@base.Value();
        }

    } // end of class Wahrheit

}

#pragma warning restore 1591
