/*
 * Sends GET requests through the host that RouteFixture builds and checks client-level reads
 * against records seeded into its data file. The theory seeds client 1's Mandant record plus one
 * owned record per master-data resource and compares the compact JSON of the list with that of the
 * keyed read. The fact seeds three employees around client 1's accounting month and checks who is
 * listed as accountable.
 */
using Xunit;

namespace Torderel.Pws.Lug.Tests.Routes
{
    public class MasterDataReadTests
    {
        // Each of a client's master-data resources: the list and the read by its key give the stored record's fields.
        [Theory]
        [InlineData("employee-groups", "1", 720, "\"Gruppennummer\":\"1\",\"Bezeichnung\":\"Backstube\",\"Verrechnungskonto\":\"4100\"", "{\"id\":\"1\",\"name\":\"Backstube\",\"clearing_account_id\":4100}")]
        [InlineData("cost-centers", "100", 728, "\"Kostenstellennr\":\"100\",\"Bezeichnung\":\"Verkauf\"", "{\"id\":\"100\",\"name\":\"Verkauf\"}")]
        [InlineData("cost-units", "K1", 743, "\"Kostentraegernr\":\"K1\",\"Bezeichnung\":\"Brot\"", "{\"id\":\"K1\",\"name\":\"Brot\"}")]
        [InlineData("reasons-for-absence", "K", 577, "\"Ausfallschluessel\":\"K\",\"Bezeichnung\":\"Krankheit\"", "{\"id\":\"K\",\"name\":\"Krankheit\"}")]
        [InlineData("salary-types", "2000", 1634, "\"Lohnartennummer\":\"2000\",\"Bezeichnung\":\"Gehalt\",\"Kernkuerzel\":\"GEH\"", "{\"id\":\"2000\",\"name\":\"Gehalt\",\"core\":\"GEH\"}")]
        public void AResourceIsListedAndReadByItsKey(string resource, string id, int classId, string values, string expected)
        {
            // The seeded record's OwnerId equals Mandant1's Id, which ties it to client 1; values
            // is spliced inside braces, so it must be JSON members without braces of its own.
            using (var fixture = new RouteFixture(RouteFixture.Mandant1 + ",{\"Id\":1000000000002,\"ClassId\":" + classId + ",\"OwnerId\":1000000000001,\"Values\":{" + values + "}}"))
            {
                string route = "clients/" + RouteFixture.Client1 + "/" + resource;
                // The list must be a one-element array equal to the keyed read, so it holds
                // exactly the seeded record.
                Assert.Equal("[" + expected + "]", RouteFixture.Json(fixture.Run("GET", route)));
                Assert.Equal("[" + expected + "]", RouteFixture.Json(fixture.Run("GET", route + "/" + id)));
            }
        }

        // Accountable: no leaving date, or last accounted in or after the client's accounting month, or leaving in or after it.
        [Fact]
        public void AnEmployeeWhoLeftBeforeTheAccountingMonthIsNotAccountable()
        {
            // With accounting month 01/2026, 00001 has no leaving date, 00002 left 30.06.2025 and
            // was last accounted 06/2025, and 00003 leaves 15.01.2026, inside the month.
            const string Records = "{\"Id\":1000000000001,\"ClassId\":714,\"Values\":{\"MDT_Nr\":\"1\",\"Akt_Abrechnungsmonat\":\"01/2026\"}}"
                + ",{\"Id\":1000000000002,\"ClassId\":3000,\"OwnerId\":1000000000001,\"Values\":{\"Mitarbeiternummer\":\"00001\",\"Nachname\":\"Huber\",\"Eintritt\":\"01.03.2020\"}}"
                + ",{\"Id\":1000000000003,\"ClassId\":3000,\"OwnerId\":1000000000001,\"Values\":{\"Mitarbeiternummer\":\"00002\",\"Austritt\":\"30.06.2025\",\"Letzter_abzur_Monat\":\"06/2025\"}}"
                + ",{\"Id\":1000000000004,\"ClassId\":3000,\"OwnerId\":1000000000001,\"Values\":{\"Mitarbeiternummer\":\"00003\",\"Austritt\":\"15.01.2026\"}}";
            using (var fixture = new RouteFixture(Records))
            {
                string route = "clients/" + RouteFixture.Client1 + "/accountable-employees";
                // Only 00001 and 00003 are listed, in that order; missing source fields such as
                // 00003's surname are left out, and dd.MM.yyyy dates come back as yyyy-MM-dd.
                Assert.Equal("[{\"id\":\"00001\",\"surname\":\"Huber\",\"personnel_number\":\"00001\",\"date_of_commencement_of_employment\":\"2020-03-01\"},"
                    + "{\"id\":\"00003\",\"personnel_number\":\"00003\",\"date_of_termination_of_employment\":\"2026-01-15\"}]", RouteFixture.Json(fixture.Run("GET", route)));
                // Reading 00002 by its key yields exactly one process message, LN22622, the same
                // one the unknown-id reads in ReadTests expect.
                Assert.Equal("LN22622", Assert.Single(fixture.Run("GET", route + "/00002").ProcessMessages).Id);
            }
        }
    }
}
