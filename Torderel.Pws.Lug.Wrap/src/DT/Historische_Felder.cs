/*
 * Wraps the native historic field group and pairs it with an LN.OMAggregate held in @base.
 * Implicit conversions hand out that aggregate or an ancestor reached by walking Base one step per
 * level: OMAggregate, then OMOwner, then OMAddressable, then OMObject. DisposeBaseTypes releases
 * @base before passing on to the inherited disposal.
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

    public class Historische_Felder : Torderel.Pws.Lug.Wrap.HistoricFieldsNativeWrapper
    {
        /// <summary>
        /// Starts null; DisposeBaseTypes disposes it and sets it back to null.
        /// </summary>
        LN.OMAggregate @base = null;

        protected Historische_Felder() : base()
        {
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAggregate(Historische_Felder inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMOwner(Historische_Felder inst) 
        {
            // A null wrapper gives null, but a non-null one must hold @base, since @base.Base is
            // read without a check.
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMAddressable(Historische_Felder inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Historische_Felder inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base.Base;
        }

        public LN.OMAggregate Base
        {
            get { return @base; }
        }





        protected override void DisposeBaseTypes()
        {
        	if(@base != null) @base.Dispose();
        	@base = null;
            base.DisposeBaseTypes();
        }

    } // end of class Historische_Felder

}

#pragma warning restore 1591
