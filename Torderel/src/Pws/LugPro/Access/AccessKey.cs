/*
 * Access-right keys, numbered implicitly from BeraterMandant as 0 to Administration as 13.
 */
namespace Torderel.Pws.LugPro.Access
{
    /// <summary>
    /// Stellt die Rechte-Schlüssel dar
    /// </summary>
    public enum AccessKey
    {
        BeraterMandant,
        BeraterMandantPersonalnummer,
        Lohnabrechnung,
        DatenuebernahmeDurchfuehren,
        BewegungsdatenBearbeiten,
        PersonaldatenBearbeiten,
        MandantendatenBearbeiten,
        AbrechnungDurchfuehren,
        DatenweitergabeDurchfuehren,
        ExtrasBearbeiten,
        Auswertungen,
        Bescheinigungen,
        AnalyseUndPlanung,
        Administration,

        /// <summary>
        /// A member added after this line would be numbered -99, so new keys belong above Test.
        /// </summary>
        Test = -100,  // Für unit tests
    }
}
