/*
 * Declares CDLCIEL_HandleAggHandle over its native base with no added members; the protected
 * constructor limits creation to the class and its subclasses.
 */
using Torderel.Framework;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    using OM = global::Torderel.Pws.Lug.Wrap.OM;
    
    public class CDLCIEL_HandleAggHandle : CdlcielHandleAggHandleNativeBase
    {

        /// <summary>
        /// protected Constructor for implicit base type initialization via ToDerived
        /// </summary>
        protected CDLCIEL_HandleAggHandle()
            : base()
        {
        }

    }
}
