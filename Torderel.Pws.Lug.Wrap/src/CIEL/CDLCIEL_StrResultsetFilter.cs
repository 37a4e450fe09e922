/*
 * Presents a filter as a managed object that holds a CDLCIEL_ResultsetFilter in _base and
 * delegates every instance call to it. The static GetFilterString skips the instance and goes
 * straight to the filter class's static overload. Callers reach the held filter through the Base
 * property or the implicit conversion; both return the same reference, not a copy.
 * DisposeBaseTypes disposes that held filter, so a reference obtained through Base or the
 * conversion ends its life with this wrapper.
 */
using System;
using Torderel.Framework.Interface;
using Torderel.Framework.MicroKernel;
using System.Diagnostics.CodeAnalysis;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Struct representing a MDT filter. Copies of the filter can be created.
    /// The filter can be passed in one of the public methods that require a 
    /// filter. Usually  the methods offer a filter parameter or a parameter 
    /// with it of a filter. If nothing  could be found, usually no result 
    /// is returned.
    /// </summary>
    [SuppressMessage( "Microsoft.Usage", "CA2210:AssembliesShouldHaveValidStrongNames" ),
    SuppressMessage("Microsoft.Usage", "CA1063:ImplementIDisposableCorrectly"),
    SuppressMessage("Microsoft.Interoperability", "CA1404:CallGetLastErrorImmediatelyAfterPInvoke")]
    public class CDLCIEL_StrResultsetFilter: StrResultsetFilterWrapper
    {
        /// <summary>
        /// Target of all instance members; Base, the implicit conversion and every forwarding
        /// method use this one reference.
        /// </summary>
        private CDLCIEL_ResultsetFilter _base;
        protected CDLCIEL_StrResultsetFilter() {}

        /// <summary>
        /// Conversion operator to get the CDLCIEL_ResultsetFilter. is used for c#. VB uses property Base
        /// </summary>
        public static implicit operator CDLCIEL_ResultsetFilter( CDLCIEL_StrResultsetFilter inst)
        {
            // A null wrapper converts to null instead of throwing; ReferenceEquals is used so no
            // overloaded equality operator can affect the test.
            return object.ReferenceEquals(null,inst) ? null : inst._base;
        }

        public CDLCIEL_ResultsetFilter Base { get{ return _base; } }
        protected override void DisposeBaseTypes()
        {
        	// Reading the field through IDisposable and checking it for null lets disposal run
        	// when no inner filter is held; otherwise the inner filter is disposed together with
        	// this wrapper.
        	System.IDisposable aBaseType = _base;
        	if( null != aBaseType )
        	  aBaseType.Dispose();
        }

    /// <summary>
    /// Copies the filter as new filter.
    /// </summary>
    /// <returns>The filter copy as new filter object.</returns>
    [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
    public CDLCIEL_ResultsetFilter CopyFilter()
    {
        // The copy comes from the inner filter and is a separate object, so disposing this
        // wrapper, which disposes only _base, leaves the copy for the caller to release.
        return _base.CopyFilter();
    }
    
    /// <summary>
    /// Gets the filter string of the aggregate with the needed OM31 systax (filter + "-" + filter).
    /// </summary>
    /// <param name="aggregate">Aggregate to use for.</param>
    /// <param name="filter1">First filter (if available).</param>
    /// <param name="filter2">Second filter (if available).</param>
    /// <returns>The filter string to use with FI32 methodes.</returns>
    public static string GetFilterString( Torderel.Pws.Lug.Wrap.OM.OMAggregate aggregate, CDLCIEL_ResultsetFilter filter1, CDLCIEL_ResultsetFilter filter2)
    {
        // Static, so no wrapper instance is needed; both filters go unchanged to the filter
        // class's static overload, which builds the combined string.
        return CDLCIEL_ResultsetFilter.GetFilterString(aggregate, filter1, filter2);
    }
    /// <summary>
    /// Gets the filter string of the aggregate with the needed OM31 systax not going to any history (eBasis,0,0,0,0).
    /// </summary>
    /// <param name="aggregate">Aggregate to use for.</param>
    /// <returns>The filter string to use with FI32 methodes.</returns>
    public string GetFilterString( Torderel.Pws.Lug.Wrap.OM.OMAggregate aggregate)
    {
        // Passing null as the additional filter yields the string for this filter alone.
        return _base.GetFilterString(aggregate, null);
    }

    /// <summary>
    /// Gets the filter string of the aggregate with the needed OM31 systax (filter + "-" + addFilter).
    /// </summary>
    /// <param name="aggregate">Aggregate to use for.</param>
    /// <param name="addFilter">Additional filter (if available).</param>
    /// <returns>The filter string to use with FI32 methodes.</returns>
    public string GetFilterString( Torderel.Pws.Lug.Wrap.OM.OMAggregate aggregate, CDLCIEL_ResultsetFilter addFilter)
    {
        return _base.GetFilterString(aggregate, addFilter);
    }

    /// <summary>
    /// Returns the internal filter string relevant for the aggregate.
    /// </summary>
    /// <param name="aggregate">Aggregate to use for.</param>
    /// <returns></returns>
    public string GetOriginalFilterString(Torderel.Pws.Lug.Wrap.OM.OMAggregate aggregate)
    {
        // Goes to the inner filter's own internal string rather than the joined form that the
        // GetFilterString overloads build.
        return _base.GetOriginalFilterString(aggregate);
    }
    }
}
