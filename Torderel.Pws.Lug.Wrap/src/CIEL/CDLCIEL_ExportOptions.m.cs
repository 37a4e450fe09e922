/*
 * Declares the managed CDLCIEL_ExportOptions type together with its EValueType enum, whose four
 * members run from 0 to 3 with eDefault as 0.
 */
using Torderel.Framework;
using Torderel.Pws.Lug.Wrap.DT;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    using OM = global::Torderel.Pws.Lug.Wrap.OM;
    using TL = global::Torderel.Pws.Lug.Wrap.TL;
    
    /// <summary>
    /// EValueType is backed by int, so default(EValueType) and any unset field of that type are
    /// eDefault. A cast from an int outside 0 to 3 still compiles and yields a value with no named
    /// member.
    /// </summary>
    public class CDLCIEL_ExportOptions : CdlcielExportOptionsNativeBase
    {
        /// <summary>
        /// Nestedenum CDLCIEL_ExportOptions.EValueType
        /// </summary>
        public enum EValueType : int
        {
            /// <summary>
            /// CDLCIEL_ExportOptions.EValueType.eDefault
            /// </summary>
            eDefault = 0,

            /// <summary>
            /// CDLCIEL_ExportOptions.EValueType.eDefaultTextPreferred
            /// </summary>
            eDefaultTextPreferred = 1,

            /// <summary>
            /// CDLCIEL_ExportOptions.EValueType.eShort
            /// </summary>
            eShort = 2,

            /// <summary>
            /// CDLCIEL_ExportOptions.EValueType.eLong
            /// </summary>
            eLong = 3,

        }

        /// <summary>
        /// protected Constructor for implicit base type initialization via ToDerived
        /// </summary>
        protected CDLCIEL_ExportOptions()
            : base()
        {
        }
    }
}
