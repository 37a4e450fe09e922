/*
 * Nine fields a search query row can refer to, numbered from 0 (ePersNr) to 8 (eMdtName).
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    /// <summary>
    /// Verwendung: Angeboten in Classe MdtUebergreifendePersonalsuche.Enums
    /// </summary>
    public enum EnumMdtUeberMaSucheQueryRowField
    {
        ePersNr,
        eVorname,
        eNachname,
        eGebDat,
        eVersNr,
        eIdNr,
        eBerNr,
        eMdtNr,
        eMdtName,
    }
}
