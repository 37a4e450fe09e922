/*
 * Update descriptor that keeps a CDLCIEL_AttributeInfo in _base and forwards both attriplex
 * queries to it: one resolved against a given aggregate and one as plain text. The held attribute
 * info is exposed through Base and the implicit conversion, and it is disposed together with this
 * wrapper.
 */
using System;
using System.Diagnostics.CodeAnalysis;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Update descriptor.
    /// </summary>
    [SuppressMessage( "Microsoft.Usage", "CA2210:AssembliesShouldHaveValidStrongNames" ),
    SuppressMessage("Microsoft.Usage", "CA1063:ImplementIDisposableCorrectly"),
    SuppressMessage("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke")]
    public class CDLCIEL_UpdateInfo: UpdateInfoWrapper
    {
        /// <summary>
        /// The held type is an attribute info, not another update info, so the conversion and Base
        /// yield an object of that type.
        /// </summary>
        private CDLCIEL_AttributeInfo _base;
        protected CDLCIEL_UpdateInfo() {}

        /// <summary>
        /// Conversion operator to get the CDLCIEL_AttributeInfo. is used for c#. VB uses property Base
        /// </summary>
        public static implicit operator CDLCIEL_AttributeInfo( CDLCIEL_UpdateInfo inst)
        {
            return object.ReferenceEquals(null,inst) ? null : inst._base;
        }

        public CDLCIEL_AttributeInfo Base { get{ return _base; } }
        protected override void DisposeBaseTypes()
        {
        	System.IDisposable aBaseType = _base;
        	if( null != aBaseType )
        	  aBaseType.Dispose();
        }

    /// <summary>
    /// Attriplex to be used.
    /// </summary>
    /// <param name="aggregate">Aggregate to be used.</param>
    /// <returns>The attriplex.</returns>
    public Torderel.Pws.Lug.Wrap.OM.OMAttriplex GetAttriplex(Torderel.Pws.Lug.Wrap.OM.OMAggregate aggregate)
    {
        // The aggregate is passed through unchanged; the attriplex for it comes entirely from the
        // attribute info.
        return _base.GetAttriplex(aggregate);
    }
    /// <summary>
    /// Attriplex to be used.
    /// </summary>
    /// <returns>The attriplex as string.</returns>
    public string GetAttriplexString()
    {
        return _base.GetAttriplexString();
    }
    }
}
