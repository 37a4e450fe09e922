/*
 * Plain data type for a new MDT record. It adds only a protected constructor to
 * Data4NewMdtBaseWrapper, so instances come from factories or subclasses.
 */
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Interface;
using Torderel.Framework.MicroKernel;
using CIELInterface;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Database information about a new MDT to be created.
    /// </summary>
    [SuppressMessage( "Microsoft.Usage", "CA2210:AssembliesShouldHaveValidStrongNames" )]
    public class CDLCIEL_Data4NewMDTBase: Data4NewMdtBaseWrapper
    {
        protected CDLCIEL_Data4NewMDTBase() {}
    }
}
