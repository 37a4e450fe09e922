/*
 * Forwards the new-MA fields New4Copy, MaNr, Name and Vorname to a held CDLCIEL_Data4NewMABase in
 * _base, keeping no values of its own. A write here is visible through Base or the implicit
 * conversion, and the reverse also holds. DisposeBaseTypes disposes that held object with this
 * wrapper, so references taken through Base end their life together with it.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Interface;
using Torderel.Framework.MicroKernel;
using CIELInterface;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Database information about a new MA to be created.
    /// </summary>
    [SuppressMessage( "Microsoft.Usage", "CA2210:AssembliesShouldHaveValidStrongNames" ),
    SuppressMessage("Microsoft.Usage", "CA1063:ImplementIDisposableCorrectly"),
    SuppressMessage("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke")]
    public class CDLCIEL_Data4NewMA: Data4NewMaWrapper
    {
        /// <summary>
        /// Backing object for every property; Base and the implicit conversion return exactly this
        /// reference.
        /// </summary>
        private CDLCIEL_Data4NewMABase _base;
        protected CDLCIEL_Data4NewMA() {}

        /// <summary>
        /// Conversion operator to get the CDLCIEL_Data4NewMABase. is used for c#. VB uses property Base
        /// </summary>
        public static implicit operator CDLCIEL_Data4NewMABase( CDLCIEL_Data4NewMA inst)
        {
            // Null in gives null out, so converting a missing wrapper never throws;
            // ReferenceEquals avoids overloaded equality.
            return object.ReferenceEquals(null,inst) ? null : inst._base;
        }

        public CDLCIEL_Data4NewMABase Base { get{ return _base; } }
        protected override void DisposeBaseTypes()
        {
        	System.IDisposable aBaseType = _base;
        	if( null != aBaseType )
        	  aBaseType.Dispose();
        }

    /// <summary>
    /// U1 marshalling sends the flag across the native boundary as one byte, on get and set alike.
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
    public string MaNr
    {
        get
        {
            return _base.MaNr;
        }
        set
        {
            _base.MaNr = value;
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
    public string Vorname
    {
        get
        {
            return _base.Vorname;
        }
        set
        {
            _base.Vorname = value;
        }
    }
    }
}
