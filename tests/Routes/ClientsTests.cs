using System.Linq;
using Torderel.Framework.ServiceBus.Hosting;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Routes
{
    public class ClientsTests
    {
        private const string Employees = RouteFixture.Mandant1
            + ",{\"Id\":1000000000002,\"ClassId\":550,\"OwnerId\":1000000000001,\"Values\":{\"Mitarbeiternummer\":\"00001\",\"Nachname\":\"Huber\",\"Vorname\":\"Anna\",\"Betriebliche_Personalnummer\":\"A-17\"}}"
            + ",{\"Id\":1000000000003,\"ClassId\":550,\"OwnerId\":1000000000001,\"Values\":{\"Mitarbeiternummer\":\"00002\",\"Nachname\":\"Maier\"}}";

        [Fact]
        public void ClientsAndTheirEmployeesAreListedWithTheirFields()
        {
            using (var fixture = new RouteFixture(Employees))
            {
                Client client = Assert.IsType<Client>(Assert.Single(fixture.Run("GET", "clients").Objects));
                Assert.Equal((RouteFixture.Client1, 1, 29098, "Eins"), (client.Id, client.Number, client.ConsultantNumber, client.Name));

                Reply reply = fixture.Run("GET", "clients/" + RouteFixture.Client1 + "/employees");
                Assert.Equal(new[] { "00001 Huber Anna A-17", "00002 Maier  " },
                    reply.Objects.Cast<Employee>().Select(e => $"{e.Id} {e.Surname} {e.FirstName} {e.CompanyPersonnelNumber}"));
            }
        }

        [Fact]
        public void ARequestWithoutReferenceDateIsRefused()
        {
            using (var fixture = new RouteFixture())
            {
                Reply reply = fixture.Run("GET", "clients", null);
                Assert.True(reply.Stopped);
                Assert.Equal(GeneralConstants.Messages.ReferenceDateMissing.Id, Assert.Single(reply.ProcessMessages).Id);
            }
        }

        [Fact]
        public void AComponentThePermissionServiceRefusesIsLocked()
        {
            using (var fixture = new RouteFixture(allowedComponent: "P0000041"))
            {
                Reply reply = fixture.Run("GET", "clients/" + RouteFixture.Client1 + "/employees");
                Assert.True(reply.Stopped);
                Assert.Equal(GeneralConstants.Messages.AppLocked.Id, Assert.Single(reply.ProcessMessages).Id);
            }
        }
    }
}
