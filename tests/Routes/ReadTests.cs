/*
 * Seeds one record set for two clients and checks the GET routes under clients/{guid}/. Read
 * builds a fresh fixture for each call, sends one GET with a reference date and returns the
 * reply's JSON, so every read sees the untouched seed. The theories check four things: each route
 * returns its single seeded object and id, the reference date picks a historical record's entry,
 * employment-period ids resolve per client, and unknown keys give LN22622.
 */
using Torderel.Framework.ServiceBus.Hosting;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Routes
{
    public class ReadTests
    {
        // Client 1: employee 00001 with one record of each resource (personnel leasing as the client's setting, a gross
        // payment with entries for 01 and 03/2026, a vocational training with a 12-digit object id); client 2: employee
        // 00001 with employment period 13.
        private static readonly string Records = ("{'Id':1000000000001,'ClassId':714,'Values':{'MDT_Nr':'1'},'Hist':{'Hist_MDT_Einstellungen':{'202601':{'Arbeitnehmerueberlassung':'2'}}}}"
            + ",{'Id':2000000000001,'ClassId':714,'Values':{'MDT_Nr':'2'}}"
            + ",{'Id':1000000000002,'ClassId':550,'OwnerId':1000000000001,'Values':{'Mitarbeiternummer':'00001','Nachname':'Huber','IBAN':'DE02120300000000202051',"
            + "'Strasse':'Hauptstrasse','Arbeitnehmerueberlassung':'0','Steuerklasse':'1','Identifikationsnummer':'12345678901'},"
            + "'Hist':{'Hist_Array_Kennz_NBL von MA_SV von MA_Statistik':{'202601':{'Wahr':'J'}}}}"
            + ",{'Id':2000000000002,'ClassId':550,'OwnerId':2000000000001,'Values':{'Mitarbeiternummer':'00001'}}"
            + ",{'Id':1000000000011,'ClassId':660,'OwnerId':1000000000002,'Values':{'Festbezugsnummer':'1','Gueltig_ab':'01/2026','Betrag':'150.5'}}"
            + ",{'Id':1000000000012,'ClassId':660,'OwnerId':1000000000002,'HistId':1000000000011,'Values':{'Festbezugsnummer':'1','Gueltig_ab':'03/2026','Betrag':'175'}}"
            + ",{'Id':1000000000013,'ClassId':514,'OwnerId':1000000000002,'Values':{'Eintritt':'01.03.2020'}}"
            + ",{'Id':2000000000013,'ClassId':514,'OwnerId':2000000000002,'Values':{'Eintritt':'01.05.2024'}}"
            + ",{'Id':1123456789012,'ClassId':921,'OwnerId':1000000000002,'Values':{'Beginn':'01.09.2017'}}"
            + ",{'Id':1000000000015,'ClassId':566,'OwnerId':1000000000002,'Values':{'Faktorschluessel':'1','Gueltig_ab':'01/2026','Betrag':'15.5'}}"
            + ",{'Id':1000000000016,'ClassId':480,'OwnerId':1000000000002,'Values':{'Gueltig_ab':'01/2026','Privat_KV':'J'}}"
            + ",{'Id':1000000000017,'ClassId':499,'OwnerId':1000000000002,'Values':{'Gueltig_ab':'01/2026','Hoechstbeitrag_KV':'J'}}"
            + ",{'Id':1000000000018,'ClassId':1140,'OwnerId':1000000000002,'Values':{'Anzeigejahr':'2026','Gueltig_ab':'01/2026','Grundurlaub':'30'}}"
            + ",{'Id':1000000000019,'ClassId':594,'OwnerId':1000000000001,'Values':{'Zaehler':'1','Mitarbeiternummer':'00001','Zuordnungsmonat':'01/2026','Tag':'15'}}"
            + ",{'Id':1000000000020,'ClassId':680,'OwnerId':1000000000001,'Values':{'StornoZaehler':'1','Mitarbeiternummer':'00001','Nachberechnungsdatum':'01/2026','Wert':'120.5'}}")
            .Replace('\'', '"');

        private const string Employee = "employees/00001/";

        /// <summary>
        /// The defaults match Run's: reference date 2026-01-01 and client 1. Disposing the fixture
        /// after the single call also deletes its temp data path.
        /// </summary>
        private static string Read(string route, string referenceDate = "2026-01-01", string client = RouteFixture.Client1)
        {
            // ToJson writes a space after each colon, which is why the expected fragments are
            // written as "name": value.
            using (var fixture = new RouteFixture(Records))
                return fixture.Run("GET", "clients/" + client + "/" + route, referenceDate).ToJson();
        }

        // Each read route, list and single, answers with its one record, its id and a field read through its path.
        [Theory]
        [InlineData(Employee + "account", "00001", "\"iban\": \"DE02120300000000202051\"")]
        [InlineData(Employee + "activity", "00001", "\"personnel_leasing\": \"arbeitnehmerueberlassung\"")]
        [InlineData(Employee + "address", "00001", "\"street\": \"Hauptstrasse\"")]
        [InlineData(Employee + "personal-data", "00001", "\"surname\": \"Huber\"")]
        [InlineData(Employee + "social-insurance", "00001", "\"legal_treatment\": \"anwendung_der_sv_bestimmungen_ost\"")]
        [InlineData(Employee + "tax-card", "00001", "\"tax_class\": 1")]
        [InlineData(Employee + "taxation", "00001", "\"tax_identification_number\": \"12345678901\"")]
        [InlineData(Employee + "private-insurance", "00001", "\"is_private_health_insured\": true")]
        [InlineData(Employee + "voluntary-insurance", "00001", "\"maximal_premium_for_voluntary_health_insurance\": \"ja\"")]
        [InlineData(Employee + "vacation-entitlement", "00001", "\"basic_vacation_entitlement\": 30")]
        [InlineData(Employee + "employment-periods", "13", "\"date_of_commencement_of_employment\": \"2020-03-01\"")]
        [InlineData(Employee + "employment-periods/13", "13", "\"date_of_commencement_of_employment\": \"2020-03-01\"")]
        [InlineData(Employee + "vocational-trainings", "123456789012", "\"start\": \"2017-09-01\"")]
        [InlineData(Employee + "vocational-trainings/123456789012", "123456789012", "\"start\": \"2017-09-01\"")]
        [InlineData(Employee + "gross-payments", "1", "\"amount\": 150.5")]
        [InlineData(Employee + "gross-payments/1", "1", "\"amount\": 150.5")]
        [InlineData(Employee + "hourly-wages", "stundenlohn_1", "\"amount\": 15.5")]
        [InlineData(Employee + "hourly-wages/stundenlohn_1", "stundenlohn_1", "\"amount\": 15.5")]
        [InlineData("calendar-records", "1", "\"date_of_emergence\": \"2026-01-15\"")]
        [InlineData("calendar-records/1", "1", "\"date_of_emergence\": \"2026-01-15\"")]
        [InlineData("month-records", "1", "\"value\": 120.5")]
        [InlineData("month-records/1", "1", "\"value\": 120.5")]
        public void EachReadRouteAnswersWithItsRecord(string route, string id, string field)
        {
            using (var fixture = new RouteFixture(Records))
            {
                // No reference date is passed, so Run's default 2026-01-01 applies, which falls in
                // the 01/2026 entries of the historical records.
                Reply reply = fixture.Run("GET", "clients/" + RouteFixture.Client1 + "/" + route);
                // StopReason is the assertion message, so a stopped read reports why it stopped.
                Assert.False(reply.Stopped, reply.StopReason);
                // Employee 1:1 resources answer with the personnel number 00001. Object ids are
                // traced as 1123456789012 to 123456789012 and 1000000000013 to 13.
                Assert.Equal(id, Assert.Single(reply.Objects).Id);
                Assert.Contains(field, reply.ToJson());
            }
        }

        // A historical record is read in the entry valid in the reference month; a month before its first entry has
        // none (NoHistoricalEntriesFound), and a date not in yyyy-MM-dd is refused (InvalidReferenceDate).
        [Theory]
        [InlineData("2026-02-28", "\"amount\": 150.5")]
        [InlineData("2026-03-01", "\"amount\": 175")]
        [InlineData("2025-12-31", "\"id\": \"LN22621\"")]
        [InlineData("01.02.2026", "\"id\": \"LN22608\"")]
        public void TheReferenceDateSelectsTheMonthsEntry(string referenceDate, string expected)
        {
            // Traced cases: 2026-02-28 falls in the 01/2026 entry (150.5), 2026-03-01 in the
            // 03/2026 entry (175), 2025-12-31 precedes 01/2026 (LN22621), and 01.02.2026 fails the
            // format check (LN22608).
            Assert.Contains(expected, Read(Employee + "gross-payments/1", referenceDate));
        }

        // Object ids: leading zeros of the route id do not count, the id is the object id's last 12 digits, and the
        // client part comes from the number the client GUID stands for.
        [Theory]
        [InlineData(RouteFixture.Client1, "0013", "2020-03-01")]
        [InlineData(RouteFixture.Client2, "13", "2024-05-01")]
        public void AnEmploymentPeriodIsFoundByItsClientAndNumber(string client, string id, string commencement)
        {
            // Client 1's period is 1000000000013 and client 2's is 2000000000013; both end in 13,
            // so only the client GUID decides which commencement date returns. The id 0013 also
            // exercises the dropping of leading zeros.
            string json = Read(Employee + "employment-periods/" + id, client: client);
            Assert.Contains("\"id\": \"13\"", json);
            Assert.Contains("\"date_of_commencement_of_employment\": \"" + commencement + "\"", json);
        }

        /// <summary>
        /// Every unknown key is covered: a nested object id, a gross-payment number, an hourly-wage
        /// key, an employee number and a client-level record counter each answer with message
        /// LN22622.
        /// </summary>
        [Theory]
        [InlineData(Employee + "employment-periods/99")]
        [InlineData(Employee + "vocational-trainings/99")]
        [InlineData(Employee + "gross-payments/7")]
        [InlineData(Employee + "hourly-wages/stundenlohn_2")]
        [InlineData("employees/00009/address")]
        [InlineData("calendar-records/9")]
        [InlineData("month-records/9")]
        public void AnUnknownIdIsNotFound(string route)
        {
            Assert.Contains("\"id\": \"LN22622\"", Read(route));
        }
    }
}
