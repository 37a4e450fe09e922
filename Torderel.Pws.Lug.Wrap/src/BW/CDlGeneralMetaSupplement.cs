/*
 * Wraps the import-file supplement around a held CDlStimMetaSupplement. That object is exposed by
 * conversion and through Base, and it is disposed along with this one. The class also defines a
 * set of integer bit flags.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Security;

using Torderel.Pws.Lug.Wrap;

namespace Torderel.Pws.Lug.Wrap.BW
{
    /// <remarks>
    /// Dieses Supplement ist für die spezifische Verwaltung einer Importdatei erforderlich.
    /// </remarks>
    public class CDlGeneralMetaSupplement : GeneralMetaSupplementWrapper
    {
        /// <summary>Internal pointer to managed type.</summary>
        private Torderel.Pws.Lug.Wrap.MOFL.CDlStimMetaSupplement @base;

        #region constructor section
        protected CDlGeneralMetaSupplement() { }
        #endregion

        #region cast operations
        public static implicit operator Torderel.Pws.Lug.Wrap.MOFL.CDlStimMetaSupplement(CDlGeneralMetaSupplement inst)
        {
            // A null supplement converts to null rather than throwing.
            if (object.ReferenceEquals(null, inst)) return null;
            return inst.@base;
        }
        #endregion

        #region accessors
        public Torderel.Pws.Lug.Wrap.MOFL.CDlStimMetaSupplement Base
		{
            get { return @base; }
		}
        #endregion

        #region methodes
        protected override void DisposeBaseTypes()
        {
            // Disposes the held supplement through IDisposable and skips it when null.
            IDisposable disp_Base = @base;
            if (disp_Base != null) disp_Base.Dispose();

        }
        #endregion

        /// <summary>
        /// eAll covers bits 0 to 7 only; every other flag starts at bit 8 (256), so none of them is
        /// part of eAll.
        /// </summary>
        public static int eAll = 255;
        public static int eMaStrasseHsnr = 256;
        public static int eKrankheitszeiten = 512;
        /// <summary>
        /// 768 is 256 + 512, the bits of eMaStrasseHsnr and eKrankheitszeiten together.
        /// </summary>
        public static int eImport = 768;
        public static int eConnectErweiterungen = 1024;
        public static int eSchnellerfassung = 4096;
        public static int eProtokollierungFlagTrafo = 16384;
        public static int eProtokollierungFlag = 32768;
        public static int eMaskensprung = 512;
        /// <summary>
        /// 21504 is 1024 + 4096 + 16384, the union of eConnectErweiterungen, eSchnellerfassung and
        /// eProtokollierungFlagTrafo, so a mask with it matches any of the three.
        /// </summary>
        public static int eConnectAll = 21504;
    }
}
