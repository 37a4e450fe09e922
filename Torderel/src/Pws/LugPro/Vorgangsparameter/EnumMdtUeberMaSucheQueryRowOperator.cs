/*
 * Joins query rows; eAnd is 0, so an unset operator means and.
 */
namespace Torderel.Pws.LugPro.Vorgangsparameter
{
    /// <summary>
    /// Verwendung: Angeboten in Classe MdtUebergreifendePersonalsuche.Enums
    /// </summary>
    public enum EnumMdtUeberMaSucheQueryRowOperator
    {
        eAnd,
        eOr
    }
}
