/*
 * Forwards the new-MDT fields New4Copy, BeraterNr, MdtNr and Name to a held
 * CDLCIEL_Data4NewMDTBase in _base, storing nothing itself. A value written here is therefore the
 * value seen through Base or the implicit conversion, and the reverse also holds. DisposeBaseTypes
 * disposes that held object along with this one, so references obtained through Base end their
 * life with the wrapper.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Interface;
using Torderel.Framework.MicroKernel;
using CIELInterface;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Database information about a new MDT to be created.
    /// </summary>
    [SuppressMessage( "Microsoft.Usage", "CA2210:AssembliesShouldHaveValidStrongNames" ),
    SuppressMessage("Microsoft.Usage", "CA1063:ImplementIDisposableCorrectly"),
    SuppressMessage("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke")]
    public class CDLCIEL_Data4NewMDT: Data4NewMdtWrapper
    {
        /// <summary>
        /// Backing object for every property; Base and the implicit conversion return this same
        /// reference.
        /// </summary>
        private CDLCIEL_Data4NewMDTBase _base;
        protected CDLCIEL_Data4NewMDT() {}

        /// <summary>
        /// Conversion operator to get the CDLCIEL_Data4NewMDTBase. is used for c#. VB uses property Base
        /// </summary>
        public static implicit operator CDLCIEL_Data4NewMDTBase( CDLCIEL_Data4NewMDT inst)
        {
            // A null wrapper converts to null; ReferenceEquals keeps any overloaded equality out
            // of the test.
            return object.ReferenceEquals(null,inst) ? null : inst._base;
        }

        public CDLCIEL_Data4NewMDTBase Base { get{ return _base; } }
        protected override void DisposeBaseTypes()
        {
        	System.IDisposable aBaseType = _base;
        	if( null != aBaseType )
        	  aBaseType.Dispose();
        }

    /// <summary>
    /// The U1 attributes marshal the flag as a single byte at the native boundary, for both get and
    /// set.
    /// </summary>
    public bool New4Copy
    {
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        get
        {
            return _base.New4Copy;
        }
        [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.U1)]
        set
        {
            _base.New4Copy = value;
        }
    }
    public string BeraterNr
    {
        get
        {
            return _base.BeraterNr;
        }
        set
        {
            _base.BeraterNr = value;
        }
    }
    public string MdtNr
    {
        get
        {
            return _base.MdtNr;
        }
        set
        {
            _base.MdtNr = value;
        }
    }
    public string Name
    {
        get
        {
            return _base.Name;
        }
        set
        {
            _base.Name = value;
        }
    }
    }
}
