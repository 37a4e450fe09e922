/*
 * Declares CDLCIEL_AddAggHandleInitInfo over its native base with no extra members; the protected
 * constructor restricts creation to the class and its subclasses.
 */
using Torderel.Framework;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    using OM = global::Torderel.Pws.Lug.Wrap.OM;
    
    public class CDLCIEL_AddAggHandleInitInfo : CdlcielAddAggHandleInitInfoNativeBase
    {

        /// <summary>
        /// protected Constructor for implicit base type initialization via ToDerived
        /// </summary>
        protected CDLCIEL_AddAggHandleInitInfo()
            : base()
        {
        }

    }
}
