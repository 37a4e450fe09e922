/*
 * Gives a three-argument way to build the incorrect-save info used by Save2. It supplies the
 * fourth argument itself and leaves construction to the four-argument CreateInstance.
 */
using System.Diagnostics.CodeAnalysis;
using Torderel.Framework.Interface;
using Torderel.Framework.MicroKernel;
using CIELInterface;
using Torderel.Pws.Lug.Wrap;
namespace Torderel.Pws.Lug.Wrap.CIEL
{
    /// <summary>
    /// Struct representing informations for Save2 method for the save case of an incorrect aggregate.
    /// </summary>
    [SuppressMessage( "Microsoft.Usage", "CA2210:AssembliesShouldHaveValidStrongNames" )]
    public partial class CDLCIEL_AddIncorrectInfo: AddIncorrectInfoWrapper
    {
        /// <summary>
        /// Create an incorrect info for one incorrect mask.<br></br>
        /// </summary>
        /// <param name="maskId">The mask ID.</param>
        /// <param name="maskName">The mask name.</param>
        /// <param name="maskParam">The mask parameter.</param>
        public static CDLCIEL_AddIncorrectInfo CreateInstance(int maskId, string maskName, string maskParam)
        {
            // Every caller of this overload gets -1 as the fourth argument; pass a value
            // explicitly through the four-argument form to change it.
            return CreateInstance(maskId, maskName, maskParam, -1);
        }
        
        /// <summary>
        /// Protected, so instances come only from CreateInstance or derived types.
        /// </summary>
        protected CDLCIEL_AddIncorrectInfo() {}
    }
}
