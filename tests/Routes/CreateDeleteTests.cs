using Torderel.Framework.ServiceBus.Hosting;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Routes
{
    public class CreateDeleteTests
    {
        // Client 1 with its accounting month, employee 00001 and cost unit K1; client 2 is registered but not created.
        private const string Records = "{\"Id\":1000000000001,\"ClassId\":714,\"Values\":{\"MDT_Nr\":\"1\",\"Akt_Abrechnungsmonat\":\"01/2026\"}}"
            + ",{\"Id\":1000000000002,\"ClassId\":550,\"OwnerId\":1000000000001,\"Values\":{\"Mitarbeiternummer\":\"00001\"}}"
            + ",{\"Id\":1000000000003,\"ClassId\":743,\"OwnerId\":1000000000001,\"Values\":{\"Kostentraegernr\":\"K1\",\"Bezeichnung\":\"Brot\"}}";

        private const string Client = "clients/" + RouteFixture.Client1, Employee = Client + "/employees/00001";

        private const string CalendarRecord = "{\"personnel_number\":\"00001\",\"date_of_emergence\":\"2026-01-12\",\"reason_for_absence_id\":\"K\",\"hours\":8,\"days\":1}";

        private const string MonthRecord = "{\"personnel_number\":\"00001\",\"month_of_emergence\":\"2026-01\",\"salary_type_id\":200,\"value\":50}";

        // Each create answers the stored object without messages, and a read by its id returns it; new object ids,
        // running numbers (Zaehler, StornoZaehler, Festbezugsnummer) and the client's key come from the engine.
        [Theory]
        [InlineData("clients/" + RouteFixture.Client2, "", "{\"name\":\"Zwei\",\"number\":2,\"consultant_number\":29098}",
            "{\"id\":\"" + RouteFixture.Client2 + "\",\"name\":\"Zwei\",\"number\":2,\"consultant_number\":29098}")]
        [InlineData(Client + "/cost-units/KT9", "", "{\"name\":\"Lieferdienst\"}", "{\"id\":\"KT9\",\"name\":\"Lieferdienst\"}")]
        [InlineData(Client + "/employee-groups/7", "", "{\"name\":\"Aushilfen\",\"clearing_account_id\":1755}", "{\"id\":\"7\",\"name\":\"Aushilfen\",\"clearing_account_id\":1755}")]
        [InlineData(Employee + "/hourly-wages/stundenlohn_1", "", "{\"amount\":14.5}", "{\"id\":\"stundenlohn_1\",\"amount\":14.5}")]
        [InlineData(Employee + "/employment-periods", "/4", "{\"date_of_commencement_of_employment\":\"2026-01-01\"}", "{\"id\":\"4\",\"date_of_commencement_of_employment\":\"2026-01-01\"}")]
        [InlineData(Employee + "/vocational-trainings", "/4", "{\"start\":\"2025-09-01\"}", "{\"id\":\"4\",\"start\":\"2025-09-01\"}")]
        [InlineData(Employee + "/gross-payments", "/1", "{\"salary_type_id\":200,\"amount\":150.5,\"reduction\":\"nach_stunden\"}",
            "{\"id\":\"1\",\"salary_type_id\":200,\"amount\":150.5,\"reduction\":\"nach_stunden\"}")]
        [InlineData(Client + "/calendar-records", "/1", CalendarRecord, "{\"id\":\"1\"," + "\"personnel_number\":\"00001\",\"date_of_emergence\":\"2026-01-12\",\"reason_for_absence_id\":\"K\",\"hours\":8,\"days\":1}")]
        [InlineData(Client + "/month-records", "/1", MonthRecord,
            "{\"id\":\"1\",\"personnel_number\":\"00001\",\"month_of_emergence\":\"2026-01\",\"salary_type_id\":200,\"value\":50,\"origin\":\"torderel_connect\",\"accounting_month\":\"2026-01\"}")]
        public void ACreateStoresWhatALaterReadReturns(string route, string idRoute, string body, string expected)
        {
            using (var fixture = new RouteFixture(Records))
            {
                Reply reply = fixture.Run("POST", route, "2026-01-01", body);
                Assert.Empty(reply.ProcessMessages);
                Assert.Equal("[" + expected + "]", RouteFixture.Json(reply));
                Assert.Equal("[" + expected + "]", RouteFixture.Json(fixture.Run("GET", route + idRoute)));
            }
        }

        // A client GUID that no target holds is not found, though the body names a number.
        [Fact]
        public void AClientThatNoTargetHoldsIsNotFoundThoughTheBodyNamesANumber()
        {
            using (var fixture = new RouteFixture(Records))
            {
                Reply reply = fixture.Run("POST", "clients/11111111-2222-3333-4444-555555555555", "2026-01-01", "{\"name\":\"Drei\",\"number\":3}");
                Assert.True(reply.Stopped);
                Assert.Equal("LN22622", Assert.Single(reply.ProcessMessages).Id);
            }
        }

        // A delete removes the record: a later read of it, and a second delete, find nothing (ObjectNotFound).
        [Theory]
        [InlineData(Client + "/calendar-records", "/1", CalendarRecord)]
        [InlineData(Client + "/month-records", "/1", MonthRecord)]
        [InlineData(Employee + "/employment-periods", "/4", "{\"date_of_commencement_of_employment\":\"2026-01-01\"}")]
        [InlineData(Employee + "/vocational-trainings", "/4", "{\"start\":\"2025-09-01\"}")]
        public void ADeleteRemovesTheRecord(string route, string idRoute, string body)
        {
            using (var fixture = new RouteFixture(Records))
            {
                Assert.False(fixture.Run("POST", route, "2026-01-01", body).Stopped);
                Reply reply = fixture.Run("DELETE", route + idRoute);
                Assert.False(reply.Stopped);
                Assert.Equal("LN22622", Assert.Single(fixture.Run("GET", route + idRoute).ProcessMessages).Id);
                Assert.Equal("LN22622", Assert.Single(fixture.Run("DELETE", route + idRoute).ProcessMessages).Id);
            }
        }

        // A create without mandatory fields names each missing one (LN22605) and stops (LN22606); nothing is stored.
        [Fact]
        public void ACreateWithoutMandatoryFieldsNamesThemAndStoresNothing()
        {
            using (var fixture = new RouteFixture(Records))
            {
                Reply reply = fixture.Run("POST", Client + "/calendar-records", "2026-01-01", "{\"personnel_number\":\"00001\",\"hours\":8}");
                Assert.True(reply.Stopped);
                Assert.Equal(new[] { "LN22605 date_of_emergence", "LN22605 reason_for_absence_id", "LN22605 days", "LN22606 " },
                    reply.ProcessMessages.ConvertAll(m => m.Id + " " + (m.Id == "LN22605" ? m.Description.Split('\'')[1] : "")));
                Assert.Equal("LN22623", Assert.Single(fixture.Run("GET", Client + "/calendar-records").ProcessMessages).Id);
            }
        }

        // A value of the wrong type is refused by the host's body reading (SB00007), a month the plug-in cannot
        // read by the month-record extension (LN22605); either way nothing is stored.
        [Theory]
        [InlineData(Employee + "/gross-payments", "{\"salary_type_id\":200,\"amount\":\"viel\"}", "SB00007")]
        [InlineData(Client + "/month-records", "{\"personnel_number\":\"00001\",\"month_of_emergence\":\"Januar\",\"salary_type_id\":200,\"value\":50}", "LN22605")]
        public void AValueOfTheWrongTypeIsRefused(string route, string body, string messageId)
        {
            using (var fixture = new RouteFixture(Records))
            {
                Reply reply = fixture.Run("POST", route, "2026-01-01", body);
                Assert.True(reply.Stopped);
                Assert.Equal(messageId, Assert.Single(reply.ProcessMessages).Id);
                Assert.Equal("LN22623", Assert.Single(fixture.Run("GET", route).ProcessMessages).Id);
            }
        }

        // The engine refuses a second record with an existing key (LN04117), so the write is not valid (LN22601)
        // and the stored record keeps its values.
        [Fact]
        public void TheEngineRefusesACreateWithAKeyThatExists()
        {
            using (var fixture = new RouteFixture(Records))
            {
                Reply reply = fixture.Run("POST", Client + "/cost-units/K1", "2026-01-01", "{\"name\":\"Lieferdienst\"}");
                Assert.True(reply.Stopped);
                Assert.Equal(new[] { "LN04117", "LN22601" }, reply.ProcessMessages.ConvertAll(m => m.Id));
                Assert.Equal("[{\"id\":\"K1\",\"name\":\"Brot\"}]", RouteFixture.Json(fixture.Run("GET", Client + "/cost-units")));
            }
        }

        // A failure inside the engine (its data file cannot be written) is a native failure: the request stops with its text.
        [Fact]
        public void AnEngineFailureStopsTheWriteAsNativeException()
        {
            using (var fixture = new RouteFixture(Records))
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(fixture.DataPath, "lug-data.json.tmp"));
                Reply reply = fixture.Run("POST", Client + "/calendar-records", "2026-01-01", CalendarRecord);
                Assert.True(reply.Stopped);
                Assert.Contains(reply.ProcessMessages, m => m.Id == "LN22510");
                Assert.Contains(fixture.Run("GET", Client + "/calendar-records/1").ProcessMessages, m => m.Id == "LN22622");
            }
        }
    }
}
