using Torderel.Pws.Lug.ConnectPlugIn.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Business
{
    public class EnumConversionTests
    {
        [Fact]
        public void Umlageschluessel_round_trips_between_engine_and_api_text()
        {
            string api = EnumConversion.ConvToApi("4", 8018);

            Assert.Equal("wie_mandanteneinstellung", api);
            Assert.Equal("4", EnumConversion.ConvToPws(api, 8018));
        }

        [Fact]
        public void Unknown_values_pass_to_the_api_but_are_refused_towards_the_engine()
        {
            Assert.Equal("7", EnumConversion.ConvToApi("7", 8059));

            var exception = Assert.Throws<ConceptualException>(() => EnumConversion.ConvToPws("stundenlohn_7", 8059));
            Assert.Equal("LN22614", exception.ProcessMessage.Id);
        }
    }
}
