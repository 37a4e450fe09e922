/*
 * Declares CDLCIEL_AttributeInfo over its native base without new members; its protected
 * constructor allows creation only by the class or its subclasses.
 */
using Torderel.Framework;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    using OM = global::Torderel.Pws.Lug.Wrap.OM;
    
    public class CDLCIEL_AttributeInfo : CdlcielAttributeInfoNativeBase
    {

        /// <summary>
        /// protected Constructor for implicit base type initialization via ToDerived
        /// </summary>
        protected CDLCIEL_AttributeInfo()
            : base()
        {
        }

    }
}
