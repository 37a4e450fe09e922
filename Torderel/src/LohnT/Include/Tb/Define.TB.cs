/*
 * A second set of binary file names in its own Define struct, kept apart from the Pk set by
 * namespace. The entries follow the same code-plus-suffix pattern, and as const values they are
 * compiled into callers.
 */
namespace Torderel.LohnT.Include.Tb
{
    public struct Define
    {
        #region Binaries
        public const string DllBinnameCnet = "CNETSQRC105.Dll";
        public const string DllBinnameClip = "CLIPSQRC105.Dll";
        public const string DllBinnameTl = "TLSQRC105.Dll";
        public const string DllBinnameTlto = "TLTOSQRC105.Dll";
        public const string DllBinnamePank = "PANKSQRC105.Dll";
        public const string DllBinnameMeli = "MELISQRC105.Dll";
        public const string DllBinnameResi = "RESISQRC105.Dll";
        public const string DllBinnameOm = "OMSQRC105.Dll";
        public const string DllBinnameEsto = "ESTOSQRC105.Dll";
        public const string DllBinnameEsql = "ESQLSQRC105.Dll";
        public const string DllBinnameIsql = "ISQLSQRC105.Dll";
        public const string DllBinnameMiam = "MIAMSQRC105.Dll";
        public const string DllBinnameOt = "OTSQRC105.Dll";
        public const string DllBinnameCw = "CWSQRC105.Dll";
        public const string DllBinnameCule = "CULESQRC105.Dll";
        /// <summary>
        /// The only entry in this set that is a full dotted assembly name instead of the
        /// code-and-suffix pattern.
        /// </summary>
        public const string DllBinnameDmiw = "TORDEREL.LuG.Interop.DalyMetaData.Dll";
        public const string DllBinnameTb_u = "TB_USQRC105.Dll";
        #endregion Binaries
    }
}
