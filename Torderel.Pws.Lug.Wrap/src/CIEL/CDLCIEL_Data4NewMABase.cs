/*
 * Plain data type for a new MA record. It adds only a protected constructor to
 * Data4NewMaBaseWrapper, so instances come from factories or subclasses.
 */
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Interface;
using Torderel.Framework.MicroKernel;
using CIELInterface;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Database information about a new MA to be created.
    /// </summary>
    [SuppressMessage( "Microsoft.Usage", "CA2210:AssembliesShouldHaveValidStrongNames" )]
    public class CDLCIEL_Data4NewMABase: Data4NewMaBaseWrapper
    {
        protected CDLCIEL_Data4NewMABase() {}
    }
}
