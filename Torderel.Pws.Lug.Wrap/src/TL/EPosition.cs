/*
 * Position for the Select calls of persistent aggregates (SelectPosition, SelectStep, SelectFilter).
 */
namespace Torderel.Pws.Lug.Wrap.TL
{
    public enum EPosition
    {
        /// <summary>erster Satz</summary>
        eFirst = 0,
        /// <summary>letzter Satz</summary>
        eLast = 1,
        /// <summary>nächster Satz</summary>
        eNext = 2,
        /// <summary>vorheriger Satz</summary>
        ePrevious = 3
    }
}
