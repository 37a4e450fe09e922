using System.CodeDom.Compiler;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts;
public static partial class GeneralConstants
{
    [GeneratedCode("CsStimMetaGenerator", "1.0.0.0")]
    public static class LugClassIds
    {
        /// <summary>
        /// Mandant
        /// </summary>
        public const int Mandant = 714;

        /// <summary>
        /// Betriebsstätte
        /// </summary>
        public const int Betriebsstaette = 726;

        /// <summary>
        /// Bankverbindung
        /// </summary>
        public const int MDT_Bankverbindung = 777;

        /// <summary>
        /// gesetzliche Krankenkassen
        /// </summary>
        public const int Ges_KK_Zuordnung = 415;

        /// <summary>
        /// private Krankenversicherungen
        /// </summary>
        public const int Priv_KK_Zuordnung = 422;

        /// <summary>
        /// BG-Mitgliedschaft
        /// </summary>
        public const int BGMitgliedschaft = 1220;

        /// <summary>
        /// Gültigkeitszeitraum
        /// </summary>
        public const int GueltigkeitszeitraumBGMitgliedschaft = 1221;

        /// <summary>
        /// Gefahrtarifstelle
        /// </summary>
        public const int Gefahrtarifstelle = 1224;

        /// <summary>
        /// Gültigkeitszeitraum
        /// </summary>
        public const int GueltigkeitszeitraumGTS = 1225;

        /// <summary>
        /// Jahresangaben des Lohnnachweises
        /// </summary>
        public const int JahresangabenLohnnachweis = 1222;

        /// <summary>
        /// BG-Mandant
        /// </summary>
        public const int BG_Mandant = 382;

        /// <summary>
        /// Vermögenswirksame Leistungen des Unternehmens
        /// </summary>
        public const int VW_Zuordnung = 419;

        /// <summary>
        /// Krankheitsartenstammsätze aus dem Leistungsantrag
        /// </summary>
        public const int KugStammdatenLeistungsantrag = 574;

        /// <summary>
        /// Mitarbeiterspezifische KU-Nachberechnungswerte ab 2014
        /// Kopie der Klasse MD_KUG_NB, siehe Änderungsprotokoll
        /// </summary>
        public const int MD_KUG_NB_ab2014 = 602;

        /// <summary>
        /// Abrechnungsparameter Mandant
        /// </summary>
        public const int Abrechnungsparameter_MDT = 651;

        /// <summary>
        /// Kalenderwochenbezogene Soll-Arbeitszeit
        /// </summary>
        public const int KWSollArbZeit = 592;

        /// <summary>
        /// Mandanten-Kalender-Soll-Arbeitszeit
        /// </summary>
        public const int MDT_Kal_Soll_AZ = 579;

        /// <summary>
        /// Grundurlaubsanspruch nach Urlaub == Mandant, Wert 60
        /// </summary>
        public const int Grundurlaubsanspruch = 1140;

        /// <summary>
        /// Arbeitszeitmodell
        /// </summary>
        public const int Arbeitszeitmodell = 661;

        /// <summary>
        /// Bauwirtschaft-Tarifzeitzuschlaege-(Abweichungen)-nach-Woche
        /// </summary>
        public const int BlTarifStdAbWoche = 981;

        /// <summary>
        /// Lohnart aus Bibliothek
        /// </summary>
        public const int Lohnart = 1634;

        /// <summary>
        /// die Historie der Lohnarteigenschaften für einen Mandanten
        /// </summary>
        public const int MDTLohnartHistorie = 1636;

        /// <summary>
        /// Bauwirtschaftsspezifische-Lohnart-der-Bibliothek
        /// </summary>
        public const int Bl_Lohnart = 1629;

        /// <summary>
        /// Tabelle DMZulage
        /// </summary>
        public const int Tabelle_DM_Zulage = 627;

        /// <summary>
        /// Tabelle_Lohnveränderung
        /// </summary>
        public const int Tabelle_Lohnveraenderung = 626;

        /// <summary>
        /// FIBU Mitarbeitergruppe
        /// </summary>
        public const int FIBU_AN_Gruppe = 749;

        /// <summary>
        /// FIBU Konto
        /// </summary>
        public const int Fibukonto = 739;

        /// <summary>
        /// Zuordnung FIBU Lohnart
        /// </summary>
        public const int Zuordnung_FIBU_Lohnart = 736;

        /// <summary>
        /// Datensatz Übergreifender Ausfalllohn Mandant
        /// </summary>
        public const int URS_MDT_OFL = 1094;

        /// <summary>
        /// zugeordnete Tariferhöhung
        /// </summary>
        public const int Tariferhoehung_Durchschnitt = 694;

        /// <summary>
        /// Mandanten-Ausfallschlüssel
        /// </summary>
        public const int MDT_Ausfallschluessel = 577;

        /// <summary>
        /// Bauwirtschaftsspezifische Mandantendaten - Tarifgebiete
        /// </summary>
        public const int BlMD_Tarifgebiete = 1041;

        /// <summary>
        /// Bauwirtschaftsspezifische Mandantendaten - Findungszeitraem
        /// </summary>
        public const int BlMD_Tarifgebiethistorie = 1047;

        /// <summary>
        /// Bauwirtschaftsspezifische Mitarbeiterdaten-Mitarbeitervariante
        /// </summary>
        public const int BlMitarbeitervariante = 1031;

        /// <summary>
        /// Historische Mitarbeiterdaten-Mitarbeitervariante
        /// </summary>
        public const int BlMitarbeitervariantenhistorie = 1032;

        /// <summary>
        /// Kostenstelle
        /// </summary>
        public const int Kostenstelle = 728;

        /// <summary>
        /// Eng Profil
        /// </summary>
        public const int BruttoNettoEinstellungen = 641;

        /// <summary>
        /// Fester Hinweistext
        /// </summary>
        public const int BruttoNettoHinweise = 642;

        /// <summary>
        /// Monatsgenauer Hinweistext
        /// </summary>
        public const int BruttoNettoHinweiseMonat = 643;

        /// <summary>
        /// Englische-Auswertungen
        /// </summary>
        public const int EnglischeAuswertungen = 1203;

        /// <summary>
        /// Kostenträger
        /// </summary>
        public const int Kostentraeger = 743;

        /// <summary>
        /// Verteilungstabelle Kostenstellen
        /// </summary>
        public const int Kost_Verteilung = 724;

        /// <summary>
        /// Anteile der Kostenstellen
        /// </summary>
        public const int Kostenstelle_Anteil = 702;

        /// <summary>
        /// Verteilungstabelle Kostenträger
        /// </summary>
        public const int KostTr_Verteilung = 747;

        /// <summary>
        /// Verteilungstabelle Anteile der Kostenträger
        /// </summary>
        public const int Kostentraeger_Anteil = 703;

        /// <summary>
        /// Abteilung
        /// </summary>
        public const int Abteilung = 719;

        /// <summary>
        /// Mitarbeiter-Gruppe
        /// </summary>
        public const int Arbeitnehmergruppe = 720;

        /// <summary>
        /// Firmenwagen Mandant
        /// </summary>
        public const int Firmenwagen_MDT = 750;

        /// <summary>
        /// Stammdatensatz Mitarbeiter
        /// </summary>
        public const int Mitarbeiter = 550;

        /// <summary>
        /// MaAuswahlView
        /// </summary>
        public const int MaAuswahlView = 3000;

        /// <summary>
        /// Schwerbehinderung
        /// </summary>
        public const int Schwerbehinderung = 949;

        /// <summary>
        /// Beschaeftigungszeitraum
        /// </summary>
        public const int Beschaeftigungszeitraum = 514;

        /// <summary>
        /// Abrechnungsrelevante Ausbildungsverhaeltnisse
        /// </summary>
        public const int Ausbildungsverhaeltnisse = 921;

        /// <summary>
        /// Merkmale_Gesetzliche_Meldungen
        /// </summary>
        public const int Merkmal_Ges_Meldung = 697;

        /// <summary>
        /// historische Kostenstellenverteilung des Mitarbeiters
        /// </summary>
        public const int Hist_MA_Kost_Verteilungen = 704;

        /// <summary>
        /// historische Kostenträgerverteilung des Mitarbeiters
        /// </summary>
        public const int Hist_MA_KostTr_Verteilungen = 705;

        /// <summary>
        /// SVBeschaeftigungszeitraum
        /// </summary>
        public const int SVBeschaeftigungszeitraum = 543;

        /// <summary>
        /// UVMitarbeiterStammdaten
        /// </summary>
        public const int UVMitarbeiterStammdaten = 1226;

        /// <summary>
        /// GTSVerteilungsEintrag
        /// </summary>
        public const int GTSVerteilungsEintrag = 1227;

        /// <summary>
        /// UVStammdatenMA
        /// </summary>
        public const int UVStammdatenMA = 624;

        /// <summary>
        /// Mitarbeiter-SV-Zuschuesse-Frw
        /// </summary>
        public const int SV_Mitarbeiter_frw_KVPV = 499;

        /// <summary>
        /// Mitarbeiter-SV-Zuschuesse-Priv
        /// </summary>
        public const int SV_Mitarbeiter_priv_KVPV = 480;

        /// <summary>
        /// SVVorbeschaeftigung
        /// </summary>
        public const int SVVorbeschaeftigung = 636;

        /// <summary>
        /// SVV_BG_Gefahrtarifstellenwerte
        /// </summary>
        public const int SVVBGefahrtarifstellenWerte = 448;

        /// <summary>
        /// Zeitraum Abrechnungsdatum
        /// </summary>
        public const int Zeitraum_Abr_Datum = 653;

        /// <summary>
        /// Stammdaten Mehrfachbeschäftigung
        /// </summary>
        public const int Mehrfachbeschaeftigung = 533;

        /// <summary>
        /// Mehrfachbeschäftigungsergebnisse der gesetzlichen Krankenkasse
        /// </summary>
        public const int Mehrfachbesch_GKV_MM = 1161;

        /// <summary>
        /// Mehrfachbeschäftigungsergebnisse nach dem Geringfügigkeitsgesetz
        /// </summary>
        public const int Mehrfachbesch_Entgelte_In_GZ = 799;

        /// <summary>
        /// Ergebnisse der Meldung der Beschäftigung überb BBG ab 2015
        /// </summary>
        public const int Mehrfachbesch_Ueber_BBG_ab_2015 = 1164;

        /// <summary>
        /// Mehrfachbeschäftigungsergebnisse für Versorgungswerk, berücksichtigtes Lohn/Vbez
        /// </summary>
        public const int Mehrfachbesch_VersWerk_bLV = 979;

        /// <summary>
        /// VersorgungsbezugZeitraum
        /// </summary>
        public const int VersorgungsbezugZeitraum = 649;

        /// <summary>
        /// Änderung der Stammdaten für die Abrechnung des angegebenen Abrechnungsdatums.
        /// </summary>
        public const int Abrechnungsparameter_MA = 652;

        /// <summary>
        /// Mahlzeiten der lohnart buchstabe == "m"
        /// </summary>
        public const int Mahlzeiten_Buchstabe_M = 601;

        /// <summary>
        /// Versorgungsbezüge Erg lfd
        /// </summary>
        public const int Versorgungsbezuege_lfd = 333;

        /// <summary>
        /// Korrektur-lStB-Versorgungsbezaengez-Data
        /// </summary>
        public const int KorrekturLStBMitverstVbez = 746;

        /// <summary>
        /// Stammdaten der Sozialversicherung
        /// </summary>
        public const int St_VAG_Werte = 313;

        /// <summary>
        /// ELENAArbZeitZusatz
        /// </summary>
        public const int ELENAArbZeitZusatz = 835;

        /// <summary>
        /// Mitarbeiter-Kalender-Soll-Arbeitszeit Eintrag
        /// </summary>
        public const int MTB_Kal_Soll_AZ = 580;

        /// <summary>
        /// Übergreifendes Ausfalllohn Mitarbeiter-Datensatz
        /// </summary>
        public const int URS_MA_OFL = 1093;

        /// <summary>
        /// Arbeitszeitkonto
        /// </summary>
        public const int Arbeitszeitkonto = 664;

        /// <summary>
        /// Datensatz Festbeträge-Abzug-Mitarbeiter
        /// </summary>
        public const int Festbe_abzug = 660;

        /// <summary>
        /// Arbeitsstunden pro Kalendertag
        /// </summary>
        public const int Std_Tages_Faktoren = 566;

        /// <summary>
        /// Datensatz Direktversicherung
        /// </summary>
        public const int Direktversicherung = 370;

        /// <summary>
        /// Pfändungsbeschluss
        /// </summary>
        public const int Pfaendungsbeschluss = 451;

        /// <summary>
        /// Historische Daten zum Pfändungsbeschluss
        /// </summary>
        public const int PfaendungsbeschlussHistorischeDaten = 1627;

        /// <summary>
        /// Zeiträume des Mutterschutzes und der Elternzeit
        /// </summary>
        public const int Mutterschutz_Zeiten = 606;

        /// <summary>
        /// Zeiträume der Beschäftigungsverbote
        /// </summary>
        public const int Beschaeftigungsverbot = 824;

        /// <summary>
        /// Darlehen-Vertrag
        /// </summary>
        public const int Darlehen_Vertrag = 357;

        /// <summary>
        /// Mitarbeiter-Darlehen
        /// </summary>
        public const int Darlehen_Stammdaten = 355;

        /// <summary>
        /// Historischer_Betrag
        /// </summary>
        public const int Historischer_Betrag = 356;

        /// <summary>
        /// Firmenwagen
        /// </summary>
        public const int Firmenwagen_MA = 753;

        /// <summary>
        /// Datensatz Privatfahrten innerhalb der Ein-Prozent-Regelung (Tage und
        /// gefahrene Kilometer für die 0,002 und 0,03%-Regelung)
        /// </summary>
        public const int Privatfahrten_Kilometer = 756;

        /// <summary>
        /// Datensatz für Wohnung-Arbeitsstätte-Datensatz_Einzelwertung
        /// </summary>
        public const int Einzelbewertungstage_Wohn_Arbeit = 751;

        /// <summary>
        /// Fahrten-Wohnung-Arbeit-Arbeitstage
        /// </summary>
        public const int Fahrten_Wohnung_Arbeit_Arbeitstage = 759;

        /// <summary>
        /// Datensatz Familienheimfahrten
        /// </summary>
        public const int Familienheimfahrten_Fahrten = 762;

        /// <summary>
        /// Fahrtkosten_Wohn_Arbeit_PauschWerte
        /// </summary>
        public const int Fahrtkosten_Wohn_Arbeit_PauschWerte = 771;

        /// <summary>
        /// Vorschuss zum Darlehen
        /// </summary>
        public const int Darlehen_Vorschuss = 335;

        /// <summary>
        /// Stammdaten individuelle Ueberweisung
        /// </summary>
        public const int IndividuelleUeberweisung = 540;

        /// <summary>
        /// Mitarbeiterspezifischer_Bruttonetto_HinweistextDatensatz
        /// </summary>
        public const int MA_BruttoNettoHinweistext = 645;

        /// <summary>
        /// Monatsspezifischer_Bruttonetto_Hinweistext
        /// </summary>
        public const int MA_BruttoNettoHinweisMonat = 646;

        /// <summary>
        /// BlMitarbeiter-Branchenhistorie
        /// </summary>
        public const int BlMitarbeiter_Branchenhistorie = 1033;

        /// <summary>
        /// Bauwirtschaftsspezifische Mitarbeiterdaten-Jahreshistorie
        /// </summary>
        public const int BlMitarbeiterJahreshistorie = 958;

        /// <summary>
        /// BlVorbeschaeftigungswerte
        /// </summary>
        public const int BlVorbeschaeftigungswerte = 1034;

        /// <summary>
        /// Stammsatz Kinderverwaltung
        /// </summary>
        public const int Kinderverwaltung = 690;

        /// <summary>
        /// Lohnkonto des Mitarbeiters
        /// </summary>
        public const int Lohnkonto = 519;

        /// <summary>
        /// Ergebnisdatensatz Versorgungsbezüge der Bibliothek
        /// </summary>
        public const int Versorgungsbezuege_Ergebnisdaten_lfd = 1331;

        /// <summary>
        /// Datensatz Gefahrtarifstellenwerte
        /// </summary>
        public const int Gefahrtarifstellenwerte = 396;

        /// <summary>
        /// Datensatz Bl-Lohnkonto
        /// </summary>
        public const int BlLohnkonto = 1011;

        /// <summary>
        /// Bl Urlaubsausgleichungsmerker Lohnkonto
        /// </summary>
        public const int BlUrlAusglWerteLkto = 996;

        /// <summary>
        /// Datensatz Durchschnittsvortrag
        /// </summary>
        public const int Durchschnittsvortrag = 631;

        /// <summary>
        /// Stammsatz Datenübermittlung
        /// </summary>
        public const int Meldehistory = 431;

        /// <summary>
        /// Bauwirtschaftsspezifische_Mitarbeiterdaten_Datensatz_Meldung
        /// </summary>
        public const int BlMeldesatz_MA = 443;

        /// <summary>
        /// Datensatz Statistik-Lohnkonto
        /// </summary>
        public const int StatistikLohnkonto = 505;

        /// <summary>
        /// DSLW-Datensatz
        /// </summary>
        public const int Datensatz_DSLW = 871;

        /// <summary>
        /// Datensatz Fehlzeiten-Felder-Werte
        /// </summary>
        public const int BEAFehlzeiten = 1103;

        /// <summary>
        /// Firmenwagen_Ergebnisdaten
        /// </summary>
        public const int Firmenwagen_Ergebnisdaten = 763;

        /// <summary>
        /// änderung der Stammdaten für alle nachfolgenden Abrechnungen
        /// </summary>
        public const int Mtl_veraenderl_Stammdaten = 650;

        /// <summary>
        /// Stammdaten Baulohn
        /// </summary>
        public const int MoStamm_Baulohn = 1166;

        /// <summary>
        /// Stammdaten SV/SL des Mitarbeiters
        /// </summary>
        public const int SV_SL_MoStamm = 378;

        /// <summary>
        /// Bewegungsdatenzeile
        /// </summary>
        public const int Bewegungsdatenzeile = 680;

        /// <summary>
        /// Bauwirtschaftsspezifische-Mitarbeiter-Stammdaten-Kalenderbuchung
        /// </summary>
        public const int BlKalenderbuchung = 594;

        /// <summary>
        /// Kalenderspezifische-Zusatzangaben
        /// </summary>
        public const int KalZusatzangaben = 908;

        /// <summary>
        /// Datensatz Durchschnittsbezeichnungen
        /// </summary>
        public const int Durchschnittsbezeichnungen = 640;

        /// <summary>
        /// DM Tabellenzeile aus TEnumEntry
        /// </summary>
        public const int OMEnumValue = 60;

        /// <summary>
        /// Bauwirtschaftsbibliothek
        /// </summary>
        public const int BlBauBranche = 1000;

        /// <summary>
        /// Tarifgebiet
        /// </summary>
        public const int BlTarifgebiet = 1001;

        /// <summary>
        /// ASF-Konfiguration
        /// </summary>
        public const int BlASFLohnart = 596;

        /// <summary>
        /// ASF-Konfigurationserweiterung
        /// </summary>
        public const int BlASFErweiterung = 595;

        /// <summary>
        /// Sozialkasse der Bauwirtschaft Bezeichnung
        /// </summary>
        public const int BlSozialkasse = 1002;

        /// <summary>
        /// Standardkontenrahmen der Kanzlei
        /// </summary>
        public const int Kanzleikontenrahmen = 732;

        /// <summary>
        /// Client
        /// </summary>
        public const int Kanzlei = 300;

        public const int NebenbuchfuehrungLStAnm = 475;

    }
}
