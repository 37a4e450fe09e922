/*
 * Adds a one-argument GetFilterString to the filter class. It forwards to the two-argument
 * overload with a null additional filter, so the string covers the aggregate and this filter
 * alone.
 */
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Interface;
using Torderel.Framework.MicroKernel;
using CIELInterface;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    [SuppressMessage( "Microsoft.Usage", "CA2210:AssembliesShouldHaveValidStrongNames" )]
    public partial class CDLCIEL_ResultsetFilter: CdlcielResultsetFilterNativeBase
    {
        protected CDLCIEL_ResultsetFilter() {}
        public string GetFilterString( Torderel.Pws.Lug.Wrap.OM.OMAggregate aggregate)
        {
            return GetFilterString(aggregate, null);
        }
    }
}
