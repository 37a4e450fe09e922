/*
 * Wraps a native social security number around an LN.OMDataType in @base, with no value accessors
 * of its own. Text output goes through ConvToOFL, which forwards to the base type, and the
 * conversions return @base or its Base as OMObject.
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

    public class SV_Nummer : SvNummerNativeWrapper
    {
        LN.OMDataType @base = null;

        protected SV_Nummer() : base()
        {
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(SV_Nummer inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(SV_Nummer inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public LN.OMDataType Base
        {
            get { return @base; }
        }





        protected override void DisposeBaseTypes()
        {
        	// The null test lets this run on a wrapper whose base was never set or was already
        	// released.
        	if(@base != null) @base.Dispose();
        	@base = null;
            base.DisposeBaseTypes();
        }

        // Inherited Operations

        public Torderel.Pws.Lug.Wrap.TL.TLOutputFormat ConvToOFL(out string buffer, Torderel.Pws.Lug.Wrap.TL.TLOutputFormat.EDevice device, Torderel.Pws.Lug.Wrap.TL.TLOutputFormat format)
        {

            // Passes device and format on unchanged; the text arrives in buffer and the base's
            // TLOutputFormat is returned as is.
            return @base.ConvToOFL(out buffer, device, format);
        }

    } // end of class SV_Nummer

}

#pragma warning restore 1591
