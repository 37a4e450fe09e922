/*
 * Describes an update on connected aggregates: which attriplex links them and how the linked
 * aggregate is selected. Six CreateInstance overloads take the attriplex either as an OMAttriplex
 * or as a string. They fill the missing arguments with eKey, false and null before calling a
 * four-argument CreateInstance, so all construction goes through that one form per input type. The
 * result holds a CDLCIEL_AttributeInfo that Base and the implicit conversion expose and that
 * DisposeBaseTypes disposes together with this object.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Update descriptor for connected aggregates.
    /// </summary>
    [SuppressMessage( "Microsoft.Usage", "CA2210:AssembliesShouldHaveValidStrongNames" ),
    SuppressMessage("Microsoft.Usage", "CA1063:ImplementIDisposableCorrectly"),
    SuppressMessage("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke")]
    public partial class CDLCIEL_ConnectionUpdateInfo: ConnectionUpdateInfoWrapper
    {
        /// <summary>
        /// Values are explicit, so reordering members would not change the numbers passed on. Each
        /// step adds to the lookup: key only (0), key plus history filter (1), then also the MDT
        /// filter (2).
        /// </summary>
        public enum ESelectionType
        {
            /// <summary>
            /// Only the key is used to find new aggregate.
            /// </summary>
            eKey = 0,
            /// <summary>
            /// Additional filter for history unit is used.
            /// </summary>
            eFilter = 1,
            /// <summary>
            /// Additional filter for history and MDT unit is used.
            /// </summary>
            eMdtFilter = 2,
            /// <summary>
            /// The first aggregate in the set is used.
            /// </summary>
            eFirstInSet = 3,
            /// <summary>
            /// Existing connections are released before the new one is set.
            /// </summary>
            eReleaseOldConnections = 4
        }
        
        /// <summary>
        /// Attribute info for the connection; reached through Base or the implicit conversion and
        /// disposed with this object.
        /// </summary>
        private CDLCIEL_AttributeInfo _base;
        /// <summary>
        /// Create a connected update information.
        /// </summary>
        /// <param name="attriplex">The connection attriplex.</param>
        public static CDLCIEL_ConnectionUpdateInfo CreateInstance(Torderel.Pws.Lug.Wrap.OM.OMAttriplex attriplex)
        {
            // Example: CreateInstance(a) runs as CreateInstance(a, ESelectionType.eKey, false,
            // null), giving key-only selection with every optional argument at its default.
            return CreateInstance(attriplex,ESelectionType.eKey,false,null);
        }
        /// <summary>
        /// Create a connected update information.
        /// </summary>
        /// <param name="attriplex">The connection attriplex.</param>
        /// <param name="selectionType">The needed selection type.</param>
        public static CDLCIEL_ConnectionUpdateInfo CreateInstance(Torderel.Pws.Lug.Wrap.OM.OMAttriplex attriplex, ESelectionType selectionType)
        {
            // Only the selection type comes from the caller; duplicateAllowed is false and the
            // fourth argument null.
            return CreateInstance(attriplex,selectionType,false,null);
        }
        /// <summary>
        /// Create a connected update information.
        /// </summary>
        /// <param name="attriplex">The connection attriplex.</param>
        /// <param name="selectionType">The needed selection type.</param>
        /// <param name="duplicateAllowed">Is not used any more.</param>
        public static CDLCIEL_ConnectionUpdateInfo CreateInstance(Torderel.Pws.Lug.Wrap.OM.OMAttriplex attriplex, ESelectionType selectionType, [MarshalAs(UnmanagedType.U1)] bool duplicateAllowed)
        {
            // Here only the fourth argument is defaulted, to null; the other three are forwarded
            // exactly as given.
            return CreateInstance(attriplex,selectionType,duplicateAllowed,null);
        }
        /// <summary>
        /// Create a connected update information.
        /// </summary>
        /// <param name="attriplex">The connection attriplex.</param>
        public static CDLCIEL_ConnectionUpdateInfo CreateInstance(string attriplex)
        {
            // The string overloads mirror the OMAttriplex ones with identical defaults. A change
            // to one set's defaults must be repeated in the other, or the two input forms would
            // build different descriptors.
            return CreateInstance(attriplex,ESelectionType.eKey,false,null);
        }
        /// <summary>
        /// Create a connected update information.
        /// </summary>
        /// <param name="attriplex">The connection attriplex.</param>
        /// <param name="selectionType">The needed selection type.</param>
        public static CDLCIEL_ConnectionUpdateInfo CreateInstance(string attriplex, ESelectionType selectionType)
        {
            // String attriplex with the caller's selection type; duplicateAllowed false, fourth
            // argument null.
            return CreateInstance(attriplex,selectionType,false,null);
        }
        /// <summary>
        /// Create a connected update information.
        /// </summary>
        /// <param name="attriplex">The connection attriplex.</param>
        /// <param name="selectionType">The needed selection type.</param>
        /// <param name="duplicateAllowed">Is not used any more.</param>
        public static CDLCIEL_ConnectionUpdateInfo CreateInstance(string attriplex, ESelectionType selectionType, [MarshalAs(UnmanagedType.U1)] bool duplicateAllowed)
        {
            // All three leading arguments are forwarded; only the fourth is filled with null.
            return CreateInstance(attriplex,selectionType,duplicateAllowed,null);
        }
        
        /// <summary>
        /// Protected, so instances come from the CreateInstance factories.
        /// </summary>
        protected CDLCIEL_ConnectionUpdateInfo() {}

        /// <summary>
        /// Conversion operator to get the CDLCIEL_AttributeInfo. is used for c#. VB uses property Base
        /// </summary>
        public static implicit operator CDLCIEL_AttributeInfo( CDLCIEL_ConnectionUpdateInfo inst)
        {
            // Returns null for a null wrapper rather than throwing; ReferenceEquals bypasses any
            // overloaded equality.
            return object.ReferenceEquals(null,inst) ? null : inst._base;
        }

        public CDLCIEL_AttributeInfo Base { get{ return _base; } }
        protected override void DisposeBaseTypes()
        {
        	System.IDisposable aBaseType = _base;
        	if( null != aBaseType )
        	  aBaseType.Dispose();
        }

    }
}
