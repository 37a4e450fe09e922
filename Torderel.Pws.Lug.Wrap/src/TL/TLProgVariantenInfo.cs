/*
 * Holds no state; its protected constructor allows creation only through subclasses or reflection.
 */
namespace Torderel.Pws.Lug.Wrap.TL
{
    /// <summary>
    /// Klasse TLProgVariantenInfo
    /// </summary>
    public class TLProgVariantenInfo
    {
        protected TLProgVariantenInfo()
        {
        }

        /// <summary>
        /// Liefert das Anwendungskürzel der Programmvariante (Komponenten-Id von LuG).
        /// </summary>
        public static string LiefereAnwendungskuerzel()
        {
            return "P0000000";
        }
    }
}
