/*
 * Handle type that wraps a CDLCIEL_HandleAggHandle, exposes it through Base or the implicit
 * conversion, and disposes it together with itself. CreateHistId passes this object's own typed
 * native pointer to Module1.FestbeAbzugCreateHistId.
 */
using System;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    public class CIEL_HandleAggHandle_Festbe_abzug: HandleAggHandleWrapper
    {
        private CDLCIEL_HandleAggHandle _base;
        protected CIEL_HandleAggHandle_Festbe_abzug() {}

        /// <summary>
        /// Conversion operator to get the CDLCIEL_HandleAggHandle. is used for c#. VB uses property Base
        /// </summary>
        public static implicit operator CDLCIEL_HandleAggHandle( CIEL_HandleAggHandle_Festbe_abzug inst)
        {
            return object.ReferenceEquals(null,inst) ? null : inst._base;
        }

        public CDLCIEL_HandleAggHandle Base { get{ return _base; } }
        protected override void DisposeBaseTypes()
        {
        	System.IDisposable aBaseType = _base;
        	if( null != aBaseType )
        	  aBaseType.Dispose();
        }

    /// <summary>
    /// Create an additional history unit.
    /// </summary>
    public unsafe void CreateHistId()
    {
        // The pointer comes from the wrapper base unchanged, so a handle with no native instance
        // attached passes zero here.
        Module1.FestbeAbzugCreateHistId(GetTypedWrappedNativeInstance());
    }
    }
}
