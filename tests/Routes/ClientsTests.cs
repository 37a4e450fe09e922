/*
 * Runs route requests through RouteFixture and compares the JSON of the replies. The tests list
 * and read clients and their employees from engine records, refuse a request that has no reference
 * date, and stop with AppLocked when the fixture's allowed component is P0000041.
 */
using Torderel.Framework.ServiceBus.Hosting;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Routes
{
    public class ClientsTests
    {
        /// <summary>
        /// These are two class-550 records owned by record 1000000000001; the second has only
        /// Mitarbeiternummer and Nachname.
        /// </summary>
        private const string Employees = RouteFixture.Mandant1
            + ",{\"Id\":1000000000002,\"ClassId\":550,\"OwnerId\":1000000000001,\"Values\":{\"Mitarbeiternummer\":\"00001\",\"Nachname\":\"Huber\",\"Vorname\":\"Anna\",\"Betriebliche_Personalnummer\":\"A-17\"}}"
            + ",{\"Id\":1000000000003,\"ClassId\":550,\"OwnerId\":1000000000001,\"Values\":{\"Mitarbeiternummer\":\"00002\",\"Nachname\":\"Maier\"}}";

        [Fact]
        public void ClientsAndTheirEmployeesAreListedAndReadWithTheirFields()
        {
            using (var fixture = new RouteFixture(Employees))
            {
                string client = "{\"id\":\"" + RouteFixture.Client1 + "\",\"name\":\"Eins\",\"number\":1,\"consultant_number\":29098}";
                // Listing all clients and reading the one client by its GUID give the same
                // one-element array.
                Assert.Equal("[" + client + "]", RouteFixture.Json(fixture.Run("GET", "clients")));
                Assert.Equal("[" + client + "]", RouteFixture.Json(fixture.Run("GET", "clients/" + RouteFixture.Client1)));

                string route = "clients/" + RouteFixture.Client1 + "/employees";
                // The engine values come back under snake_case names (Mitarbeiternummer as id,
                // Nachname as surname, Vorname as first_name); fields a record lacks are left out,
                // as the second employee shows.
                Assert.Equal("[{\"id\":\"00001\",\"surname\":\"Huber\",\"first_name\":\"Anna\",\"company_personnel_number\":\"A-17\"},"
                    + "{\"id\":\"00002\",\"surname\":\"Maier\"}]", RouteFixture.Json(fixture.Run("GET", route)));
                Assert.Equal("[{\"id\":\"00002\",\"surname\":\"Maier\"}]", RouteFixture.Json(fixture.Run("GET", route + "/00002")));
            }
        }

        [Fact]
        public void ARequestWithoutReferenceDateIsRefused()
        {
            using (var fixture = new RouteFixture())
            {
                // The null third argument sends the request without a reference date.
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
