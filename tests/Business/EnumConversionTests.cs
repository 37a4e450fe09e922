/*
 * Checks that EnumConversion.ConvToApi hands "7" back unchanged, while ConvToPws refuses
 * "stundenlohn_7" with a ConceptualException carrying process message LN22614.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Business
{
    public class EnumConversionTests
    {
        [Fact]
        public void UnknownValuesPassToTheApiButAreRefusedTowardsTheEngine()
        {
            Assert.Equal("7", EnumConversion.ConvToApi("7", 8059));

            var exception = Assert.Throws<ConceptualException>(() => EnumConversion.ConvToPws("stundenlohn_7", 8059));
            Assert.Equal("LN22614", exception.ProcessMessage.Id);
        }
    }
}
