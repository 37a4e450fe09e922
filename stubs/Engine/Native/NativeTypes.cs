/*
 * Stand-in for the native engine's types that the wrapper (part 003) points to. They are opaque:
 * the wrapper only stores, compares and casts pointers to them. The few records that 003 reads at
 * fixed offsets (MELIMessage, ASF_PseudoAttr, the MOFL metadata records) are laid out by whoever
 * creates them through NativeHeap.Allocate(state, size).
 */
#pragma warning disable CS8981

public struct Aenderungsquelle { }
public struct Betriebsname { }
public struct Bezeichnung { }
public struct CDLCIEL_AddAggHandleInitInfo { }
public struct CDLCIEL_AddIncorrectInfo { }
public struct CDLCIEL_AttributeInfo { }
public struct CDLCIEL_ConnectionUpdateInfo { }
public struct CDLCIEL_Data4NewMA { }
public struct CDLCIEL_Data4NewMABase { }
public struct CDLCIEL_Data4NewMDT { }
public struct CDLCIEL_Data4NewMDTBase { }
public struct CDLCIEL_ExportOptions { }
public struct CDLCIEL_HandleAggHandle { }
public struct CDLCIEL_MainService { }
public struct CDLCIEL_ResultsetFilter { }
public struct CDLCIEL_StrResultsetFilter { }
public struct CDLCIEL_UpdateInfo { }
public struct CDlGeneralMetaSupplement { }
public struct CDlPsStammdatenProtOBHook { }
public struct CIEL_HandleAggHandle_Festbe_abzug { }
public struct CPtrList { }
public struct Hist_Versicherungsnummer { }
public struct Historische_Felder { }
public struct Kennzeichen { }
public struct Kostenrechnung { }
public struct Kostenstelle { }
public struct Kostenstellennr { }
public struct Kostentraeger { }
public struct Kostentraegernr { }
public struct LinkHandle { }
public struct MDT_Ausfallschluessel { public struct ASF_PseudoAttr { } }
public struct Mandant { }
public struct Mitarbeiter { }
public struct Mitarbeiter_Allgemein { }
public struct Nationalitaet { }
public struct Nationalitaetskennzeichen { }
public struct Nummer_2 { }
public struct Nummer_3 { }
public struct Personenname { }
public struct PtrListHandle { }
public struct RecordHandle { }
public struct SV_Nummer { }
public struct Schalter { }
public struct StimMetaAttribute { }
public struct StimMetaSpecialAttribute { }
public struct TLOutputFormat { }
public struct Text_lang { }
public struct ValueHandle { }
public struct Vor_und_Nachname { }
public struct WOORServer { }
public struct Wahrheit { }
public struct Ziffer { }

namespace Torderel.Pws.Lug.Wrap
{
    public struct Abrechnungsdatum { }
    public struct Beraternummer { }
    public struct Datum { }
    public struct Geburtsdatum { }
    public struct Mandantennummer { }
    public struct Nachnamen { }
    public struct Personalnummer { }
    public struct Vornamen { }
    public struct ZMSD_MDTname { }
    public struct ZMSD_Nummer { }
}

namespace MELIInterface
{
    public struct MELIMessage { }
}

namespace CIELInterface
{
    internal static class Namespace { }
}
