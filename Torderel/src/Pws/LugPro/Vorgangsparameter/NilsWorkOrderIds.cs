/*
 * Maps each work order and callback name to a fixed integer id held in public constants. Three
 * static lookups work over the same set: name to id, id to name, and a test of whether an id is a
 * work order. Each method walks a hand-written chain of if statements in one shared order and
 * returns at the first match, so nothing is cached and no state is kept between calls. The two
 * conversion methods cover all 82 constants and throw FormatException when nothing matches. The
 * membership test covers only the 71 ids below 10000 and returns false otherwise. Adding an id
 * therefore means adding a constant and a matching line in each method that should accept it.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    /// <summary>
    /// Die hier aufgelisteten Konstanten sind Vorgang-/Callback-Ids, welche 
    /// dem Transport-Set-Dll-Gestänge bekannt sein muessen.
    /// Soll ein Vorgang/Callback seine Properties aus Transports holen, wird 
    /// dessen Id hier benötigt.
    /// Der Vorgangname entspricht dem jeweiligen Klassennamen.
    /// </summary>
    public class NilsWorkOrderIds
    {
		#region Ids fuer (Fibu-)Buchungsbelege			
		/// <summary>
		/// Regions group ids by topic only and do not reserve number ranges, so values inside a
		/// region are not consecutive; the Bnw region below uses 33, 35, 38, 39 and 68 to 72. Every
		/// value in the class is distinct, which is what lets GetNilsWorkOrderName turn an id back
		/// into exactly one name. If two constants ever shared a value, that method would always
		/// return the one checked first.
		/// </summary>
		public const int VgExportiereBuchungsbeleg = 34 ;		
		#endregion

#region Ids fuer Bnw-Schaetzungen			
		/// <summary>
		/// These are const fields, so the C# compiler copies their values into every assembly that
		/// uses them. Renumbering one takes effect in a referencing assembly only after that
		/// assembly is rebuilt.
		/// </summary>
		public const int VgBnwSchaetzungKorrigieren = 68 ;		
		public const int VgBnwSchaetzungWeitergeben = 39 ;		
		public const int VgBnwSchaetzungNeuerSatz = 70 ;		
		/// <summary>
		/// BnwSchaetzungHelper has no Vg prefix, yet all three lookups treat it like every other
		/// entry; no code here reads any meaning from a name prefix.
		/// </summary>
		public const int BnwSchaetzungHelper = 38 ;		
		public const int VgBnwSchaetzungErstellen = 33 ;		
		public const int VgBnwSchaetzungAendern = 72 ;		
		public const int VgBnwSchaetzungLoeschen = 35 ;		
		public const int VgBnwSchaetzungLoeschenSatz = 71 ;		
		public const int VgBnwSchaetzungBerechnen = 69 ;		
		#endregion

#region Ids fuer Kalkulationssaetze			
		/// <summary>
		/// Numbers are not reserved per region: this region's 40 and 41 sit directly next to 38 and
		/// 39 from the region above.
		/// </summary>
		public const int KalZeitraumBuchen = 41 ;		
		public const int KalZusatzangabenBearbeiten = 40 ;		
		#endregion

#region Ids fuer Lohngruppenabrechnung			
		public const int VgGruppenabrechnung = 67 ;		
		#endregion

#region Ids fuer Lohnabrechnung			
		/// <summary>
		/// VgLohnabrechnung holds 1, the lowest id in the class. Zero and negative numbers match no
		/// constant, so GetNilsWorkOrderName throws for them and IsNilsWorkOrderId returns false.
		/// </summary>
		public const int VgLohnabrechnung = 1 ;		
		public const int VgMonatswechsel = 17 ;		
		/// <summary>
		/// VgTest (10) and CallbackTest (10003) are separate entries with different ids, and each
		/// one round-trips through both conversion methods on its own.
		/// </summary>
		public const int VgTest = 10 ;		
		public const int VgErstelleLohnnachweis = 31 ;		
		public const int VgPersonalreport = 95 ;		
		/// <summary>
		/// VgPersonalreportMobile (107) is the highest id below the callback block. Unused numbers
		/// between 1 and 107, such as 2 or 100, belong to no constant and are rejected by all three
		/// lookups.
		/// </summary>
		public const int VgPersonalreportMobile = 107 ;		
		public const int Urlaubsansprueche = 36 ;		
		public const int VgRuecksetzenMonatswechsel = 23 ;		
		public const int ImportierteBewegungsdatenPruefen = 30 ;		
		public const int VgAbrechnungLoeschen = 12 ;		
		public const int VgRZTestauftrag = 81 ;		
		public const int VgLoescheMitarbeiterverknuepfung = 91 ;		
		public const int MaAbschlagLoeschenErlaubt = 44 ;		
		public const int VgRZSicherungHolen = 51 ;		
		public const int VgNeuanlageMandant = 85 ;		
		/// <summary>
		/// Values above 99, like this 102, are ordinary ids. The only numeric block the lookups
		/// treat differently is the one starting at 10000.
		/// </summary>
		public const int VgKKFusionVerarbeitenKanzlei = 102 ;		
		public const int VgErstelleMeldungenBEA = 79 ;		
		public const int RZRueckmeldungenErstellen = 11 ;		
		public const int VgLugovDatenSenden = 8 ;		
		public const int VgErstelleExportEuBP = 52 ;		
		public const int VgErstelleMeldungenElsterIIErstabruf = 64 ;		
		public const int VgErstelleMeldungenElsterIIManuell = 65 ;		
		public const int VgErstelleMeldungenUVSDD = 96 ;		
		public const int VgErstelleMeldungenUVSDDKanzlei = 97 ;		
		public const int VgErstelleMeldungenAnfrVersNrErstabruf = 101 ;		
		public const int VgErstelleMeldungenAnfrVersNrManuell = 90 ;		
		public const int VgMdtUebertragMeldung = 60 ;		
		public const int VgLugovDatenHolen = 7 ;		
		public const int VgDatenSenden = 5 ;		
		public const int VgLugovDatenImportieren = 9 ;		
		public const int FlexiFibuExportVorschau = 94 ;		
		public const int VgExportFibuFormat = 98 ;		
		public const int VgImportFibuFormat = 99 ;		
		public const int VgMitarbeiterKopieren = 86 ;		
		public const int VgMitarbeiterLoeschen = 84 ;		
		public const int VgMandantKopieren = 87 ;		
		public const int VgAwRzAusgabe = 53 ;		
		public const int VgRueckmeldedatenAnfordern = 21 ;		
		public const int VgRueckmeldedatenImportieren = 22 ;		
		public const int SddAbgleichErmitteln = 16 ;		
		public const int EubpMdtQuery = 59 ;		
		public const int MdtUeberMaSuche = 62 ;		
		public const int MdtAsciiDump = 89 ;		
		public const int VgArbeitnehmerOnlineStammdatenSenden = 83 ;		
		public const int VgArbeitnehmerOnlineDatenSenden = 48 ;		
		public const int VgArbeitnehmerOnlineRegAufforderungSenden = 82 ;		
		public const int VgArbeitnehmerSuperTanSenden = 80 ;		
		public const int Archivieren = 32 ;		
		public const int ArchivinformationenAbrufen = 18 ;		
		/// <summary>
		/// The name literal matched for this constant is spelled exactly like the constant, so
		/// callers must pass this spelling. The comparison ignores case but not added or missing
		/// letters.
		/// </summary>
		public const int RZSicherungsinformationenAnforden = 46 ;		
		public const int VgDigitaleLohnschnittstelleLokal = 106 ;		
		public const int VgDigitaleLohnschnittstelle = 105 ;		
		public const int VgKontenrahmenUebernehmen = 103 ;		
		public const int VgPersAggDbReferenzenPruefen = 104 ;		
		public const int DatenpfadInfosErmitteln = 61 ;		
		#endregion

#region Ids fuer Callbacks			
		/// <summary>
		/// The first three entries in this region have ids below 10000 and are handled like work
		/// orders: IsNilsWorkOrderId returns true for 78, 77 and 88.
		/// </summary>
		public const int QueryMandantenuebersicht = 78 ;		
		public const int VgOnlineProfil = 77 ;		
		public const int QueryInfoDlgMdAbr = 88 ;		
		/// <summary>
		/// From here the ids run without gaps from 10000 to 10010. Both conversion methods know
		/// these ids, but IsNilsWorkOrderId has no check for them. For example,
		/// IsNilsWorkOrderId(10001) is false while GetNilsWorkOrderName(10001) returns
		/// "CallbackShowMessageBox".
		/// </summary>
		public const int CallbackShowTooltip = 10000 ;		
		public const int CallbackShowMessageBox = 10001 ;		
		public const int CallbackProbeabrechnungAnzeigen = 10002 ;		
		public const int CallbackTest = 10003 ;		
		public const int CallbackHandlerShuttlePCBackupErzeugen = 10004 ;		
		public const int CallbackHandlerShuttleRZBackupErzeugen = 10005 ;		
		public const int CallbackHandlerShuttlePCBackupEinspielen = 10006 ;		
		public const int CallbackHandlerShuttleRZBackupEinspielen = 10007 ;		
		public const int CallbackHandlerBnwSchaetzung = 10008 ;		
		public const int CallbackHandlerAbrEinstGegenstandswerteDialogAnzeigen = 10009 ;		
		/// <summary>
		/// This entry closes the sequence at 10010. A new callback taking 10011 also needs a line
		/// in both conversion methods before either method will accept it.
		/// </summary>
		public const int CallbackHandlerProbeAbrAufbereitungSeitenansicht = 10010 ;		
		#endregion

        /// <summary>
        /// The constructor is protected, so only the class and its subclasses can create an
        /// instance. Every member is const or static, so an instance would hold no data, and
        /// callers reach the members through the class name.
        /// </summary>
        protected NilsWorkOrderIds()
        {
        }

        /// <summary>
        /// Diese Funktion wandelt einen NilsWorkOrderNamen in die entsprechende Nils-Simple-Vorgang-Id um
        /// </summary>
        /// <param name="workOrdername">der Name des NilsSimple-Vorgangs</param>
        /// <returns>die NilsWorkOrderId</returns>
        public static int ConvertNilsWorkOrderNameToId(string workOrdername)
        {
	        // Each line compares the input with one name using string.Compare with ignoreCase set
	        // to true, which ignores case under the current culture, and returns the constant when
	        // the result is 0. The whole string must match, so VgPersonalreport and
	        // VgPersonalreportMobile cannot be confused whatever their order. For example,
	        // "vgrzsicherungholen" matches this first line and yields 51. "VgTest" fails 36
	        // comparisons and matches on the 37th, returning 10.
	        if (string.Compare(workOrdername, "VgRZSicherungHolen", true) == 0) return VgRZSicherungHolen;	        
	        if (string.Compare(workOrdername, "VgNeuanlageMandant", true) == 0) return VgNeuanlageMandant;	        
	        if (string.Compare(workOrdername, "VgMonatswechsel", true) == 0) return VgMonatswechsel;	        
	        if (string.Compare(workOrdername, "VgKKFusionVerarbeitenKanzlei", true) == 0) return VgKKFusionVerarbeitenKanzlei;	        
	        // Names are compared as whole text with no trimming. Leading or trailing spaces, as in
	        // " VgExportiereBuchungsbeleg", make every comparison non-zero and end in the
	        // exception below.
	        if (string.Compare(workOrdername, "VgExportiereBuchungsbeleg", true) == 0) return VgExportiereBuchungsbeleg;	        
	        if (string.Compare(workOrdername, "VgBnwSchaetzungKorrigieren", true) == 0) return VgBnwSchaetzungKorrigieren;	        
	        if (string.Compare(workOrdername, "VgImportFibuFormat", true) == 0) return VgImportFibuFormat;	        
	        if (string.Compare(workOrdername, "VgErstelleMeldungenElsterIIManuell", true) == 0) return VgErstelleMeldungenElsterIIManuell;	        
	        if (string.Compare(workOrdername, "VgErstelleLohnnachweis", true) == 0) return VgErstelleLohnnachweis;	        
	        if (string.Compare(workOrdername, "VgArbeitnehmerOnlineRegAufforderungSenden", true) == 0) return VgArbeitnehmerOnlineRegAufforderungSenden;	        
	        if (string.Compare(workOrdername, "VgArbeitnehmerOnlineDatenSenden", true) == 0) return VgArbeitnehmerOnlineDatenSenden;	        
	        if (string.Compare(workOrdername, "VgErstelleMeldungenUVSDD", true) == 0) return VgErstelleMeldungenUVSDD;	        
	        if (string.Compare(workOrdername, "VgErstelleMeldungenBEA", true) == 0) return VgErstelleMeldungenBEA;	        
	        if (string.Compare(workOrdername, "RZRueckmeldungenErstellen", true) == 0) return RZRueckmeldungenErstellen;	        
	        if (string.Compare(workOrdername, "MdtUeberMaSuche", true) == 0) return MdtUeberMaSuche;	        
	        if (string.Compare(workOrdername, "VgLugovDatenSenden", true) == 0) return VgLugovDatenSenden;	        
	        if (string.Compare(workOrdername, "EubpMdtQuery", true) == 0) return EubpMdtQuery;	        
	        if (string.Compare(workOrdername, "VgRueckmeldedatenImportieren", true) == 0) return VgRueckmeldedatenImportieren;	        
	        if (string.Compare(workOrdername, "VgPersonalreportMobile", true) == 0) return VgPersonalreportMobile;	        
	        if (string.Compare(workOrdername, "VgErstelleMeldungenAnfrVersNrManuell", true) == 0) return VgErstelleMeldungenAnfrVersNrManuell;	        
	        if (string.Compare(workOrdername, "VgDatenSenden", true) == 0) return VgDatenSenden;	        
	        if (string.Compare(workOrdername, "VgBnwSchaetzungWeitergeben", true) == 0) return VgBnwSchaetzungWeitergeben;	        
	        if (string.Compare(workOrdername, "VgPersAggDbReferenzenPruefen", true) == 0) return VgPersAggDbReferenzenPruefen;	        
	        if (string.Compare(workOrdername, "VgMandantKopieren", true) == 0) return VgMandantKopieren;	        
	        if (string.Compare(workOrdername, "VgBnwSchaetzungNeuerSatz", true) == 0) return VgBnwSchaetzungNeuerSatz;	        
	        if (string.Compare(workOrdername, "VgAwRzAusgabe", true) == 0) return VgAwRzAusgabe;	        
	        if (string.Compare(workOrdername, "Urlaubsansprueche", true) == 0) return Urlaubsansprueche;	        
	        if (string.Compare(workOrdername, "VgMitarbeiterLoeschen", true) == 0) return VgMitarbeiterLoeschen;	        
	        if (string.Compare(workOrdername, "VgGruppenabrechnung", true) == 0) return VgGruppenabrechnung;	        
	        if (string.Compare(workOrdername, "VgErstelleMeldungenAnfrVersNrErstabruf", true) == 0) return VgErstelleMeldungenAnfrVersNrErstabruf;	        
	        if (string.Compare(workOrdername, "VgBnwSchaetzungErstellen", true) == 0) return VgBnwSchaetzungErstellen;	        
	        if (string.Compare(workOrdername, "SddAbgleichErmitteln", true) == 0) return SddAbgleichErmitteln;	        
	        if (string.Compare(workOrdername, "VgRZTestauftrag", true) == 0) return VgRZTestauftrag;	        
	        if (string.Compare(workOrdername, "VgExportFibuFormat", true) == 0) return VgExportFibuFormat;	        
	        if (string.Compare(workOrdername, "VgErstelleMeldungenElsterIIErstabruf", true) == 0) return VgErstelleMeldungenElsterIIErstabruf;	        
	        if (string.Compare(workOrdername, "ImportierteBewegungsdatenPruefen", true) == 0) return ImportierteBewegungsdatenPruefen;	        
	        if (string.Compare(workOrdername, "VgTest", true) == 0) return VgTest;	        
	        if (string.Compare(workOrdername, "VgPersonalreport", true) == 0) return VgPersonalreport;	        
	        // QueryMandantenuebersicht is declared in the callback region but checked here among
	        // the work orders. Position in the chain changes only how many comparisons run, not
	        // the result, because no two names are equal even when case is ignored.
	        if (string.Compare(workOrdername, "QueryMandantenuebersicht", true) == 0) return QueryMandantenuebersicht;	        
	        if (string.Compare(workOrdername, "MaAbschlagLoeschenErlaubt", true) == 0) return MaAbschlagLoeschenErlaubt;	        
	        if (string.Compare(workOrdername, "DatenpfadInfosErmitteln", true) == 0) return DatenpfadInfosErmitteln;	        
	        if (string.Compare(workOrdername, "VgLugovDatenHolen", true) == 0) return VgLugovDatenHolen;	        
	        if (string.Compare(workOrdername, "KalZeitraumBuchen", true) == 0) return KalZeitraumBuchen;	        
	        if (string.Compare(workOrdername, "VgRueckmeldedatenAnfordern", true) == 0) return VgRueckmeldedatenAnfordern;	        
	        if (string.Compare(workOrdername, "VgDigitaleLohnschnittstelleLokal", true) == 0) return VgDigitaleLohnschnittstelleLokal;	        
	        if (string.Compare(workOrdername, "VgBnwSchaetzungAendern", true) == 0) return VgBnwSchaetzungAendern;	        
	        if (string.Compare(workOrdername, "MdtAsciiDump", true) == 0) return MdtAsciiDump;	        
	        if (string.Compare(workOrdername, "BnwSchaetzungHelper", true) == 0) return BnwSchaetzungHelper;	        
	        if (string.Compare(workOrdername, "VgMitarbeiterKopieren", true) == 0) return VgMitarbeiterKopieren;	        
	        // VgLohnabrechnung is checked near the end although its id is the lowest. The chain
	        // follows no numeric or alphabetical order, so a new line can go anywhere before the
	        // throw without changing any result.
	        if (string.Compare(workOrdername, "VgLohnabrechnung", true) == 0) return VgLohnabrechnung;	        
	        if (string.Compare(workOrdername, "VgKontenrahmenUebernehmen", true) == 0) return VgKontenrahmenUebernehmen;	        
	        if (string.Compare(workOrdername, "VgErstelleExportEuBP", true) == 0) return VgErstelleExportEuBP;	        
	        if (string.Compare(workOrdername, "VgBnwSchaetzungLoeschen", true) == 0) return VgBnwSchaetzungLoeschen;	        
	        if (string.Compare(workOrdername, "VgBnwSchaetzungBerechnen", true) == 0) return VgBnwSchaetzungBerechnen;	        
	        if (string.Compare(workOrdername, "ArchivinformationenAbrufen", true) == 0) return ArchivinformationenAbrufen;	        
	        if (string.Compare(workOrdername, "VgArbeitnehmerOnlineStammdatenSenden", true) == 0) return VgArbeitnehmerOnlineStammdatenSenden;	        
	        if (string.Compare(workOrdername, "Archivieren", true) == 0) return Archivieren;	        
	        if (string.Compare(workOrdername, "VgErstelleMeldungenUVSDDKanzlei", true) == 0) return VgErstelleMeldungenUVSDDKanzlei;	        
	        if (string.Compare(workOrdername, "VgArbeitnehmerSuperTanSenden", true) == 0) return VgArbeitnehmerSuperTanSenden;	        
	        if (string.Compare(workOrdername, "VgAbrechnungLoeschen", true) == 0) return VgAbrechnungLoeschen;	        
	        if (string.Compare(workOrdername, "RZSicherungsinformationenAnforden", true) == 0) return RZSicherungsinformationenAnforden;	        
	        if (string.Compare(workOrdername, "VgOnlineProfil", true) == 0) return VgOnlineProfil;	        
	        if (string.Compare(workOrdername, "VgMdtUebertragMeldung", true) == 0) return VgMdtUebertragMeldung;	        
	        if (string.Compare(workOrdername, "VgLugovDatenImportieren", true) == 0) return VgLugovDatenImportieren;	        
	        if (string.Compare(workOrdername, "FlexiFibuExportVorschau", true) == 0) return FlexiFibuExportVorschau;	        
	        if (string.Compare(workOrdername, "VgRuecksetzenMonatswechsel", true) == 0) return VgRuecksetzenMonatswechsel;	        
	        if (string.Compare(workOrdername, "VgLoescheMitarbeiterverknuepfung", true) == 0) return VgLoescheMitarbeiterverknuepfung;	        
	        if (string.Compare(workOrdername, "KalZusatzangabenBearbeiten", true) == 0) return KalZusatzangabenBearbeiten;	        
	        if (string.Compare(workOrdername, "VgDigitaleLohnschnittstelle", true) == 0) return VgDigitaleLohnschnittstelle;	        
	        if (string.Compare(workOrdername, "VgBnwSchaetzungLoeschenSatz", true) == 0) return VgBnwSchaetzungLoeschenSatz;	        
	        if (string.Compare(workOrdername, "QueryInfoDlgMdAbr", true) == 0) return QueryInfoDlgMdAbr;	        
	        // The eleven callback names come last in the chain, so resolving one of them costs up
	        // to 82 comparisons. CallbackHandlerProbeAbrAufbereitungSeitenansicht is matched only
	        // by the final check.
	        if (string.Compare(workOrdername, "CallbackShowTooltip", true) == 0) return CallbackShowTooltip;	        
	        if (string.Compare(workOrdername, "CallbackShowMessageBox", true) == 0) return CallbackShowMessageBox;	        
	        if (string.Compare(workOrdername, "CallbackProbeabrechnungAnzeigen", true) == 0) return CallbackProbeabrechnungAnzeigen;	        
	        if (string.Compare(workOrdername, "CallbackTest", true) == 0) return CallbackTest;	        
	        if (string.Compare(workOrdername, "CallbackHandlerShuttlePCBackupErzeugen", true) == 0) return CallbackHandlerShuttlePCBackupErzeugen;	        
	        if (string.Compare(workOrdername, "CallbackHandlerShuttleRZBackupErzeugen", true) == 0) return CallbackHandlerShuttleRZBackupErzeugen;	        
	        if (string.Compare(workOrdername, "CallbackHandlerShuttlePCBackupEinspielen", true) == 0) return CallbackHandlerShuttlePCBackupEinspielen;	        
	        if (string.Compare(workOrdername, "CallbackHandlerShuttleRZBackupEinspielen", true) == 0) return CallbackHandlerShuttleRZBackupEinspielen;	        
	        if (string.Compare(workOrdername, "CallbackHandlerBnwSchaetzung", true) == 0) return CallbackHandlerBnwSchaetzung;	        
	        if (string.Compare(workOrdername, "CallbackHandlerAbrEinstGegenstandswerteDialogAnzeigen", true) == 0) return CallbackHandlerAbrEinstGegenstandswerteDialogAnzeigen;	        
	        if (string.Compare(workOrdername, "CallbackHandlerProbeAbrAufbereitungSeitenansicht", true) == 0) return CallbackHandlerProbeAbrAufbereitungSeitenansicht;
				            
            // Reached when no name matched, including for an empty string. A null argument also
            // ends here, because string.Compare orders null before any string and never returns 0
            // for it; the message then shows nothing where the name would be. FormatException does
            // not derive from ArgumentException, so handlers for argument errors will not catch
            // it.
            throw new System.FormatException("WorkOrderName " + workOrdername + " kann nicht in eine Id convertiert werden.");
        }

        /// <summary>
        /// Diese Funktion wandelt eine gegebenen NilsWorkOrderId in den entsprechenden WorkOrdernamen um.
        /// </summary>
        /// <param name="nilsWorkOrderId">zu wandelnde WorkOrderId</param>
        /// <returns>der WorkOrdername zur gegebenen id</returns>
        public static string GetNilsWorkOrderName(int nilsWorkOrderId)
        {
			// Compares the id with each constant in the same order as ConvertNilsWorkOrderNameToId
			// and returns a literal string rather than deriving the name. Each literal must
			// therefore be kept equal to its constant's name for a round trip to work. For
			// example, ConvertNilsWorkOrderNameToId(GetNilsWorkOrderName(51)) yields
			// "VgRZSicherungHolen" and then 51 again. Because all values are distinct, the first
			// match is the only match.
			if (nilsWorkOrderId == VgRZSicherungHolen) return "VgRZSicherungHolen";			
			if (nilsWorkOrderId == VgNeuanlageMandant) return "VgNeuanlageMandant";			
			if (nilsWorkOrderId == VgMonatswechsel) return "VgMonatswechsel";			
			if (nilsWorkOrderId == VgKKFusionVerarbeitenKanzlei) return "VgKKFusionVerarbeitenKanzlei";			
			if (nilsWorkOrderId == VgExportiereBuchungsbeleg) return "VgExportiereBuchungsbeleg";			
			if (nilsWorkOrderId == VgBnwSchaetzungKorrigieren) return "VgBnwSchaetzungKorrigieren";			
			if (nilsWorkOrderId == VgImportFibuFormat) return "VgImportFibuFormat";			
			if (nilsWorkOrderId == VgErstelleMeldungenElsterIIManuell) return "VgErstelleMeldungenElsterIIManuell";			
			if (nilsWorkOrderId == VgErstelleLohnnachweis) return "VgErstelleLohnnachweis";			
			if (nilsWorkOrderId == VgArbeitnehmerOnlineRegAufforderungSenden) return "VgArbeitnehmerOnlineRegAufforderungSenden";			
			if (nilsWorkOrderId == VgArbeitnehmerOnlineDatenSenden) return "VgArbeitnehmerOnlineDatenSenden";			
			if (nilsWorkOrderId == VgErstelleMeldungenUVSDD) return "VgErstelleMeldungenUVSDD";			
			if (nilsWorkOrderId == VgErstelleMeldungenBEA) return "VgErstelleMeldungenBEA";			
			if (nilsWorkOrderId == RZRueckmeldungenErstellen) return "RZRueckmeldungenErstellen";			
			if (nilsWorkOrderId == MdtUeberMaSuche) return "MdtUeberMaSuche";			
			if (nilsWorkOrderId == VgLugovDatenSenden) return "VgLugovDatenSenden";			
			if (nilsWorkOrderId == EubpMdtQuery) return "EubpMdtQuery";			
			if (nilsWorkOrderId == VgRueckmeldedatenImportieren) return "VgRueckmeldedatenImportieren";			
			if (nilsWorkOrderId == VgPersonalreportMobile) return "VgPersonalreportMobile";			
			if (nilsWorkOrderId == VgErstelleMeldungenAnfrVersNrManuell) return "VgErstelleMeldungenAnfrVersNrManuell";			
			if (nilsWorkOrderId == VgDatenSenden) return "VgDatenSenden";			
			if (nilsWorkOrderId == VgBnwSchaetzungWeitergeben) return "VgBnwSchaetzungWeitergeben";			
			if (nilsWorkOrderId == VgPersAggDbReferenzenPruefen) return "VgPersAggDbReferenzenPruefen";			
			if (nilsWorkOrderId == VgMandantKopieren) return "VgMandantKopieren";			
			if (nilsWorkOrderId == VgBnwSchaetzungNeuerSatz) return "VgBnwSchaetzungNeuerSatz";			
			if (nilsWorkOrderId == VgAwRzAusgabe) return "VgAwRzAusgabe";			
			// The returned literal uses the same case as the constant name.
			// ConvertNilsWorkOrderNameToId ignores case, but this method always returns the
			// declared spelling, so a name read in any case comes back normalised after a round
			// trip.
			if (nilsWorkOrderId == Urlaubsansprueche) return "Urlaubsansprueche";			
			if (nilsWorkOrderId == VgMitarbeiterLoeschen) return "VgMitarbeiterLoeschen";			
			if (nilsWorkOrderId == VgGruppenabrechnung) return "VgGruppenabrechnung";			
			if (nilsWorkOrderId == VgErstelleMeldungenAnfrVersNrErstabruf) return "VgErstelleMeldungenAnfrVersNrErstabruf";			
			if (nilsWorkOrderId == VgBnwSchaetzungErstellen) return "VgBnwSchaetzungErstellen";			
			if (nilsWorkOrderId == SddAbgleichErmitteln) return "SddAbgleichErmitteln";			
			if (nilsWorkOrderId == VgRZTestauftrag) return "VgRZTestauftrag";			
			if (nilsWorkOrderId == VgExportFibuFormat) return "VgExportFibuFormat";			
			if (nilsWorkOrderId == VgErstelleMeldungenElsterIIErstabruf) return "VgErstelleMeldungenElsterIIErstabruf";			
			if (nilsWorkOrderId == ImportierteBewegungsdatenPruefen) return "ImportierteBewegungsdatenPruefen";			
			if (nilsWorkOrderId == VgTest) return "VgTest";			
			if (nilsWorkOrderId == VgPersonalreport) return "VgPersonalreport";			
			if (nilsWorkOrderId == QueryMandantenuebersicht) return "QueryMandantenuebersicht";			
			if (nilsWorkOrderId == MaAbschlagLoeschenErlaubt) return "MaAbschlagLoeschenErlaubt";			
			if (nilsWorkOrderId == DatenpfadInfosErmitteln) return "DatenpfadInfosErmitteln";			
			if (nilsWorkOrderId == VgLugovDatenHolen) return "VgLugovDatenHolen";			
			if (nilsWorkOrderId == KalZeitraumBuchen) return "KalZeitraumBuchen";			
			if (nilsWorkOrderId == VgRueckmeldedatenAnfordern) return "VgRueckmeldedatenAnfordern";			
			if (nilsWorkOrderId == VgDigitaleLohnschnittstelleLokal) return "VgDigitaleLohnschnittstelleLokal";			
			if (nilsWorkOrderId == VgBnwSchaetzungAendern) return "VgBnwSchaetzungAendern";			
			if (nilsWorkOrderId == MdtAsciiDump) return "MdtAsciiDump";			
			if (nilsWorkOrderId == BnwSchaetzungHelper) return "BnwSchaetzungHelper";			
			if (nilsWorkOrderId == VgMitarbeiterKopieren) return "VgMitarbeiterKopieren";			
			// For 1 this returns "VgLohnabrechnung" only after 49 earlier comparisons have failed.
			// Lookup cost depends on position in the chain, not on the size of the id.
			if (nilsWorkOrderId == VgLohnabrechnung) return "VgLohnabrechnung";			
			if (nilsWorkOrderId == VgKontenrahmenUebernehmen) return "VgKontenrahmenUebernehmen";			
			if (nilsWorkOrderId == VgErstelleExportEuBP) return "VgErstelleExportEuBP";			
			if (nilsWorkOrderId == VgBnwSchaetzungLoeschen) return "VgBnwSchaetzungLoeschen";			
			if (nilsWorkOrderId == VgBnwSchaetzungBerechnen) return "VgBnwSchaetzungBerechnen";			
			if (nilsWorkOrderId == ArchivinformationenAbrufen) return "ArchivinformationenAbrufen";			
			if (nilsWorkOrderId == VgArbeitnehmerOnlineStammdatenSenden) return "VgArbeitnehmerOnlineStammdatenSenden";			
			if (nilsWorkOrderId == Archivieren) return "Archivieren";			
			if (nilsWorkOrderId == VgErstelleMeldungenUVSDDKanzlei) return "VgErstelleMeldungenUVSDDKanzlei";			
			if (nilsWorkOrderId == VgArbeitnehmerSuperTanSenden) return "VgArbeitnehmerSuperTanSenden";			
			if (nilsWorkOrderId == VgAbrechnungLoeschen) return "VgAbrechnungLoeschen";			
			if (nilsWorkOrderId == RZSicherungsinformationenAnforden) return "RZSicherungsinformationenAnforden";			
			if (nilsWorkOrderId == VgOnlineProfil) return "VgOnlineProfil";			
			if (nilsWorkOrderId == VgMdtUebertragMeldung) return "VgMdtUebertragMeldung";			
			if (nilsWorkOrderId == VgLugovDatenImportieren) return "VgLugovDatenImportieren";			
			if (nilsWorkOrderId == FlexiFibuExportVorschau) return "FlexiFibuExportVorschau";			
			if (nilsWorkOrderId == VgRuecksetzenMonatswechsel) return "VgRuecksetzenMonatswechsel";			
			if (nilsWorkOrderId == VgLoescheMitarbeiterverknuepfung) return "VgLoescheMitarbeiterverknuepfung";			
			if (nilsWorkOrderId == KalZusatzangabenBearbeiten) return "KalZusatzangabenBearbeiten";			
			if (nilsWorkOrderId == VgDigitaleLohnschnittstelle) return "VgDigitaleLohnschnittstelle";			
			if (nilsWorkOrderId == VgBnwSchaetzungLoeschenSatz) return "VgBnwSchaetzungLoeschenSatz";			
			if (nilsWorkOrderId == QueryInfoDlgMdAbr) return "QueryInfoDlgMdAbr";			
			// The callback ids 10000 to 10010 are resolved only from this point, after all 71
			// lower ids have been tried.
			if (nilsWorkOrderId == CallbackShowTooltip) return "CallbackShowTooltip";			
			if (nilsWorkOrderId == CallbackShowMessageBox) return "CallbackShowMessageBox";			
			if (nilsWorkOrderId == CallbackProbeabrechnungAnzeigen) return "CallbackProbeabrechnungAnzeigen";			
			if (nilsWorkOrderId == CallbackTest) return "CallbackTest";			
			if (nilsWorkOrderId == CallbackHandlerShuttlePCBackupErzeugen) return "CallbackHandlerShuttlePCBackupErzeugen";			
			if (nilsWorkOrderId == CallbackHandlerShuttleRZBackupErzeugen) return "CallbackHandlerShuttleRZBackupErzeugen";			
			if (nilsWorkOrderId == CallbackHandlerShuttlePCBackupEinspielen) return "CallbackHandlerShuttlePCBackupEinspielen";			
			if (nilsWorkOrderId == CallbackHandlerShuttleRZBackupEinspielen) return "CallbackHandlerShuttleRZBackupEinspielen";			
			if (nilsWorkOrderId == CallbackHandlerBnwSchaetzung) return "CallbackHandlerBnwSchaetzung";			
			if (nilsWorkOrderId == CallbackHandlerAbrEinstGegenstandswerteDialogAnzeigen) return "CallbackHandlerAbrEinstGegenstandswerteDialogAnzeigen";			
			if (nilsWorkOrderId == CallbackHandlerProbeAbrAufbereitungSeitenansicht) return "CallbackHandlerProbeAbrAufbereitungSeitenansicht";
            // Thrown for any id without a constant, for example 0, 2, 100, 108 or 10011. The id
            // appears in the message as decimal text.
            throw new System.FormatException("Zur WorkOrderId " + nilsWorkOrderId + " kann kein Name ermittelt werden.");
        }

        /// <summary>
        /// Prüft ob eine ID zu einem NilsWorkOrder gehört.
        /// </summary>
        /// <param name="nilsWorkOrderId">ID der Vorganges</param>
        /// <returns>true, wenn die Id von Nils ist</returns>
        public static bool IsNilsWorkOrderId(int nilsWorkOrderId)
        {
            // Returns true only for the 71 ids below 10000, checked in the same order as in the
            // other two methods; ids 10000 to 10010 have no check here. The method never throws. A
            // true result means GetNilsWorkOrderName will find a name for the same id, but a false
            // result does not mean it will throw, because that method also accepts the callback
            // ids.
            if (nilsWorkOrderId == VgRZSicherungHolen) return true;
            if (nilsWorkOrderId == VgNeuanlageMandant) return true;
            if (nilsWorkOrderId == VgMonatswechsel) return true;
            if (nilsWorkOrderId == VgKKFusionVerarbeitenKanzlei) return true;
            if (nilsWorkOrderId == VgExportiereBuchungsbeleg) return true;
            if (nilsWorkOrderId == VgBnwSchaetzungKorrigieren) return true;
            if (nilsWorkOrderId == VgImportFibuFormat) return true;
            if (nilsWorkOrderId == VgErstelleMeldungenElsterIIManuell) return true;
            if (nilsWorkOrderId == VgErstelleLohnnachweis) return true;
            if (nilsWorkOrderId == VgArbeitnehmerOnlineRegAufforderungSenden) return true;
            if (nilsWorkOrderId == VgArbeitnehmerOnlineDatenSenden) return true;
            if (nilsWorkOrderId == VgErstelleMeldungenUVSDD) return true;
            if (nilsWorkOrderId == VgErstelleMeldungenBEA) return true;
            if (nilsWorkOrderId == RZRueckmeldungenErstellen) return true;
            if (nilsWorkOrderId == MdtUeberMaSuche) return true;
            if (nilsWorkOrderId == VgLugovDatenSenden) return true;
            if (nilsWorkOrderId == EubpMdtQuery) return true;
            if (nilsWorkOrderId == VgRueckmeldedatenImportieren) return true;
            if (nilsWorkOrderId == VgPersonalreportMobile) return true;
            if (nilsWorkOrderId == VgErstelleMeldungenAnfrVersNrManuell) return true;
            if (nilsWorkOrderId == VgDatenSenden) return true;
            if (nilsWorkOrderId == VgBnwSchaetzungWeitergeben) return true;
            if (nilsWorkOrderId == VgPersAggDbReferenzenPruefen) return true;
            if (nilsWorkOrderId == VgMandantKopieren) return true;
            if (nilsWorkOrderId == VgBnwSchaetzungNeuerSatz) return true;
            if (nilsWorkOrderId == VgAwRzAusgabe) return true;
            if (nilsWorkOrderId == Urlaubsansprueche) return true;
            if (nilsWorkOrderId == VgMitarbeiterLoeschen) return true;
            if (nilsWorkOrderId == VgGruppenabrechnung) return true;
            if (nilsWorkOrderId == VgErstelleMeldungenAnfrVersNrErstabruf) return true;
            if (nilsWorkOrderId == VgBnwSchaetzungErstellen) return true;
            if (nilsWorkOrderId == SddAbgleichErmitteln) return true;
            if (nilsWorkOrderId == VgRZTestauftrag) return true;
            if (nilsWorkOrderId == VgExportFibuFormat) return true;
            if (nilsWorkOrderId == VgErstelleMeldungenElsterIIErstabruf) return true;
            if (nilsWorkOrderId == ImportierteBewegungsdatenPruefen) return true;
            // Id 10 returns true here as VgTest. CallbackTest's 10003 has no matching line and
            // falls through to false.
            if (nilsWorkOrderId == VgTest) return true;
            if (nilsWorkOrderId == VgPersonalreport) return true;
            // The three ids declared in the callback region but below 10000 are included: 78 here,
            // and 77 and 88 further down. The result depends only on which lines exist in this
            // method, not on the region where a constant is declared.
            if (nilsWorkOrderId == QueryMandantenuebersicht) return true;
            if (nilsWorkOrderId == MaAbschlagLoeschenErlaubt) return true;
            if (nilsWorkOrderId == DatenpfadInfosErmitteln) return true;
            if (nilsWorkOrderId == VgLugovDatenHolen) return true;
            if (nilsWorkOrderId == KalZeitraumBuchen) return true;
            if (nilsWorkOrderId == VgRueckmeldedatenAnfordern) return true;
            if (nilsWorkOrderId == VgDigitaleLohnschnittstelleLokal) return true;
            if (nilsWorkOrderId == VgBnwSchaetzungAendern) return true;
            if (nilsWorkOrderId == MdtAsciiDump) return true;
            if (nilsWorkOrderId == BnwSchaetzungHelper) return true;
            if (nilsWorkOrderId == VgMitarbeiterKopieren) return true;
            if (nilsWorkOrderId == VgLohnabrechnung) return true;
            if (nilsWorkOrderId == VgKontenrahmenUebernehmen) return true;
            if (nilsWorkOrderId == VgErstelleExportEuBP) return true;
            if (nilsWorkOrderId == VgBnwSchaetzungLoeschen) return true;
            if (nilsWorkOrderId == VgBnwSchaetzungBerechnen) return true;
            if (nilsWorkOrderId == ArchivinformationenAbrufen) return true;
            if (nilsWorkOrderId == VgArbeitnehmerOnlineStammdatenSenden) return true;
            if (nilsWorkOrderId == Archivieren) return true;
            if (nilsWorkOrderId == VgErstelleMeldungenUVSDDKanzlei) return true;
            if (nilsWorkOrderId == VgArbeitnehmerSuperTanSenden) return true;
            if (nilsWorkOrderId == VgAbrechnungLoeschen) return true;
            if (nilsWorkOrderId == RZSicherungsinformationenAnforden) return true;
            if (nilsWorkOrderId == VgOnlineProfil) return true;
            if (nilsWorkOrderId == VgMdtUebertragMeldung) return true;
            if (nilsWorkOrderId == VgLugovDatenImportieren) return true;
            if (nilsWorkOrderId == FlexiFibuExportVorschau) return true;
            if (nilsWorkOrderId == VgRuecksetzenMonatswechsel) return true;
            if (nilsWorkOrderId == VgLoescheMitarbeiterverknuepfung) return true;
            if (nilsWorkOrderId == KalZusatzangabenBearbeiten) return true;
            if (nilsWorkOrderId == VgDigitaleLohnschnittstelle) return true;
            if (nilsWorkOrderId == VgBnwSchaetzungLoeschenSatz) return true;
            // QueryInfoDlgMdAbr (88) is the last check. A new work order id needs its own line
            // above the return false; without it, this method reports the id as not belonging even
            // though both conversion methods accept it.
            if (nilsWorkOrderId == QueryInfoDlgMdAbr) return true;
            
			// Reached for every id without a line above, for example 0, -1, 2 or any callback id
			// such as 10005.
			return false;
        }
    }
}
