/*
 * File names of component binaries, one const string each, in a struct called Define. The same
 * struct name is used in the Tb namespace and in the parent include namespace, so code picks the
 * set it wants by namespace. Because the values are const, they are copied into each calling
 * assembly at build time, and renaming a file here reaches only callers that are recompiled. The
 * struct holds constants only and carries no instance data.
 */
namespace Torderel.LohnT.Include.Pk
{
    public struct Define
    {
        #region Binaries
        /// <summary>
        /// Most entries follow one pattern: the code from the constant name in capitals, then a
        /// common suffix and .Dll. For example, DllBinnameWoor gives a name starting with WOOR;
        /// entries that break the pattern are noted further down.
        /// </summary>
        public const string DllBinnamePs = "PSSQRC105.Dll";
        /// <summary>
        /// A full dotted assembly file name rather than the code-and-suffix pattern, as are the
        /// entries from DllBinnameWopi to DllBinnameDpib and from DllBinnameWrap to DllBinnameCobu.
        /// </summary>
        public const string DllBinnameAcid = "Torderel.Pws.LugPro.AccountingCore.Interface.Dll";
        public const string DllBinnameWoor = "WOORSQRC105.Dll";
        public const string DllBinnameEtca = "ETCASQRC105.Dll";
        public const string DllBinnameFaxe = "FAXESQRC105.Dll";
        public const string DllBinnameLueb = "LUEBSQRC105.Dll";
        public const string DllBinnameVaba = "VABASQRC105.Dll";
        public const string DllBinnameVanl = "VANLSQRC105.Dll";
        public const string DllBinnameVabl = "VABLSQRC105.Dll";
        public const string DllBinnameVara = "VARASQRC105.Dll";
        public const string DllBinnameZmsd = "ZMSDSQRC105.Dll";
        public const string DllBinnameCiel = "CIELSQRC105.Dll";
        public const string DllBinnameStib = "STIBSQRC105.Dll";
        public const string DllBinnameStif = "STIFSQRC105.Dll";
        public const string DllBinnameSieb = "SIEBSQRC105.Dll";
        /// <summary>
        /// This entry, DllBinnameLobe, DllBinnamePeps, DllBinnameLovo and DllBinnameDusa carry file
        /// names outside the common suffix, so they cannot be formed from their codes.
        /// </summary>
        public const string DllBinnameSixt = "SIXTSrv.Dll";
        public const string DllBinnameAsci = "ASCISQRC105.Dll";
        public const string DllBinnameScri = "SCRISQRC105.Dll";
        public const string DllBinnameScib = "SCIBSQRC105.Dll";
        public const string DllBinnameLobe = "LugLoBeSvr.Dll";
        public const string DllBinnameRzbw = "RZBWSQRC105.Dll";
        public const string DllBinnameRz = "RZSQRC105.Dll";
        public const string DllBinnameAuim = "AUIMSQRC105.Dll";
        public const string DllBinnameAwma = "AWMASQRC105.Dll";
        public const string DllBinnameLinz = "LINZSQRC105.Dll";
        public const string DllBinnameBauf = "BAUFSQRC105.Dll";
        public const string DllBinnameBaha = "BAHASQRC105.Dll";
        /// <summary>
        /// Five constants use the ExeBinname prefix and name executables ending in .Exe rather than
        /// libraries; ExeBinnamePste keeps its code but ends its suffix without the trailing
        /// digits.
        /// </summary>
        public const string ExeBinnameBaus = "BAUSLuG.Exe";
        public const string DllBinnameTaav = "TAAVSQRC105.Dll";
        public const string ExeBinnamePste = "PSTESQRC.Exe";
        public const string DllBinnameAiei = "AIEISQRC105.Dll";
        public const string DllBinnamePeps = "LuGPePSSrv.Dll";
        public const string DllBinnameAinf = "AINFSQRC105.Dll";
        public const string ExeBinnameZupd = "ZUPD.Exe";
        public const string DllBinnameLovo = "LovoSST.Dll";
        public const string DllBinnameDusa = "DusaSrv.Dll";
        public const string DllBinnameProm = "PROMSQRC105.Dll";
        public const string DllBinnamePrbu = "PRBUSQRC105.Dll";
        public const string DllBinnamePrmi = "PRMISQRC105.Dll";
        public const string DllBinnamePrdc = "PRDCSQRC105.Dll";
        public const string DllBinnameVast = "VASTSQRC105.Dll";
        public const string DllBinnameVops = "VOPSSQRC105.Dll";
        public const string DllBinnameOder = "ODERSQRC105.Dll";
        public const string ExeBinnameStim = "STIM.Exe";
        public const string DllBinnameVorg = "VORGSQRC105.Dll";
        public const string DllBinnameWoga = "WOGASQRC105.Dll";
        public const string DllBinnameWopi = "Torderel.Pws.LugPro.WorkOrderPlugIn.Dll";
        public const string DllBinnameWoci = "Torderel.Pws.LugPro.WorkOrderClientInterface.Dll";
        public const string DllBinnameWobl = "Torderel.Pws.LugPro.WorkOrderBusinessLayer.Dll";
        public const string ExeBinnameWotc = "WorkOrderTestClientW32Pro.Exe";
        public const string DllBinnameDpia = "Torderel.Pws.LugW32Pro.EmployeeSearch.DataProvider.Dll";
        public const string DllBinnameDpib = "Torderel.Pws.LugW32Pro.Eubp.DataProvider.Dll";
        public const string DllBinnameCuba = "CUBASQRC105.Dll";
        public const string DllBinnameWrap = "Torderel.Pws.Lug.Wrap.Dll";
        public const string DllBinnameConc = "Torderel.Pws.Lug.ConnectPlugIn.Contracts.Dll";
        public const string DllBinnameCorc = "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Dll";
        public const string DllBinnameCobu = "Torderel.Pws.Lug.ConnectPlugIn.Business.Dll";
        /// <summary>
        /// The underscore in DllBinnamePk_u, DllBinnameSv_u and DllBinnameAw_u mirrors the
        /// underscore in their file names.
        /// </summary>
        public const string DllBinnamePk_u = "PK_USQRC105.Dll";
        public const string DllBinnameSv_u = "SV_USQRC105.Dll";
        public const string DllBinnameAw_u = "AW_USQRC105.Dll";
        #endregion Binaries
    }
}
