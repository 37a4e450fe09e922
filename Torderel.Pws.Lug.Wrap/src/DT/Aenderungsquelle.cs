/*
 * Wraps the native source-of-change value around an LN.OMEnumeration in @base and defines EValues,
 * the named numbers 0 to 15 it can take. Conversions hand out the enumeration or its Base chain as
 * OMDataType and OMObject, and DisposeBaseTypes disposes the enumeration before the inherited
 * disposal.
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

    public class Aenderungsquelle : AenderungsquelleNativeWrapper
    {
        LN.OMEnumeration @base = null;

        protected Aenderungsquelle() : base()
        {
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMEnumeration(Aenderungsquelle inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMDataType(Aenderungsquelle inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base;
        }

        public static implicit operator Torderel.Pws.Lug.Wrap.OM.OMObject(Aenderungsquelle inst) 
        {
            return object.ReferenceEquals(null, inst) ? null : inst.@base.Base.Base;
        }

        public LN.OMEnumeration Base
        {
            get { return @base; }
        }





        protected override void DisposeBaseTypes()
        {
        	if(@base != null) @base.Dispose();
        	@base = null;
            base.DisposeBaseTypes();
        }

        /// <summary>
        /// Each member has an explicit number, so the values stay fixed if members are reordered or
        /// added; they run from 0 to 16 with no gaps.
        /// </summary>
        public enum EValues 
        {

            Zero = 0
            
            ,One = 1

            ,e_PmscImport = 2

            ,e_RekiImport = 3

            ,e_ImportAssi = 4

            ,e_StammImp = 5

            ,OleImport = 6

            ,e_VorerfOnline = 7

            ,e_Erbe = 8

            ,e_KkrMaGrUebern = 9

            ,e_KostStUebern = 10

            ,e_KostTrUebern = 11

            ,e_SddAbgleich = 12

            ,e_MdtMaGrUebern = 13

            ,e_LAAssistent = 14

            ,e_Connect = 15

            ,DLLW = 16

        }

    } // end of class Aenderungsquelle

}

#pragma warning restore 1591
