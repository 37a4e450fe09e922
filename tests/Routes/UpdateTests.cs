/*
 * Sends PUT and PATCH requests through a fresh RouteFixture over one seeded record set and then
 * uses a GET in the same fixture to see what was stored. The round-trip theory compares every sent
 * property except id with the compact JSON read back. The two facts check that an incomplete PUT
 * is stopped with LN22618 and that a historical 1:1 resource is written into the entry of the
 * request's reference month. Because each test owns its fixture and temp data path, no write
 * reaches another case.
 */
using System.Linq;
using System.Text.Json;
using Torderel.Framework.ServiceBus.Hosting;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Routes
{
    public class UpdateTests
    {
        // Client 1 with its accounting month, employee 00001, cost unit K1, employee group 1, and one record of each
        // resource that has its own id; the historical 1:1 resources start empty (private insurance: January only).
        private static readonly string Records = ("{'Id':1000000000001,'ClassId':714,'Values':{'MDT_Nr':'1','Beraternummer':'29098','MDT_Name':'Eins','Akt_Abrechnungsmonat':'01/2026'}}"
            + ",{'Id':1000000000002,'ClassId':550,'OwnerId':1000000000001,'Values':{'Mitarbeiternummer':'00001'},'Hist':{'Hist_Array_Kennz_NBL von MA_SV von MA_Statistik':{'202601':{'Wahr':'J'}}}}"
            + ",{'Id':1000000000003,'ClassId':728,'OwnerId':1000000000001,'Values':{'Kostenstellennr':'100'}}"
            + ",{'Id':1000000000004,'ClassId':743,'OwnerId':1000000000001,'Values':{'Kostentraegernr':'K1','Bezeichnung':'Brot'}}"
            + ",{'Id':1000000000005,'ClassId':720,'OwnerId':1000000000001,'Values':{'Gruppennummer':'1','Bezeichnung':'Backstube'}}"
            + ",{'Id':1000000000006,'ClassId':514,'OwnerId':1000000000002,'Values':{'Eintritt':'01.03.2020'}}"
            + ",{'Id':1000000000007,'ClassId':921,'OwnerId':1000000000002,'Values':{'Beginn':'01.09.2017'}}"
            + ",{'Id':1000000000008,'ClassId':660,'OwnerId':1000000000002,'Values':{'Festbezugsnummer':'1','Gueltig_ab':'01/2026','Lohnartennummer':'200','Betrag':'150.5'}}"
            + ",{'Id':1000000000009,'ClassId':594,'OwnerId':1000000000001,'Values':{'Zaehler':'1','Mitarbeiternummer':'00001','Zuordnungsmonat':'01/2026','Tag':'15','Ausfallschluessel':'K'}}"
            + ",{'Id':1000000000010,'ClassId':680,'OwnerId':1000000000001,'Values':{'StornoZaehler':'1','Mitarbeiternummer':'00001','Nachberechnungsdatum':'01/2026','Wert':'120.5'}}"
            + ",{'Id':1000000000011,'ClassId':480,'OwnerId':1000000000002,'Values':{'Gueltig_ab':'01/2026','Privat_KV':'J','Privat_PV':'J','Beitrag_KV':'420.5'}}")
            .Replace('\'', '"');

        /// <summary>
        /// Employee is built on Client, so employee routes read clients/{client 1
        /// guid}/employees/00001.
        /// </summary>
        private const string Client = "clients/" + RouteFixture.Client1, Employee = Client + "/employees/00001";

        /// <summary>
        /// Every writeable address property is sent, with address_affix as an explicit null; the
        /// refusal test removes exactly that member to make the body incomplete.
        /// </summary>
        private const string Address = "{'id':'1','street':'Ring','house_number':'5','city':'Ulm','postal_code':'89073','country':'D','address_affix':null}";

        // Each update (a PUT sends every writeable property, the PATCH only what it changes) answers without messages,
        // and a later read returns every value it sent (a null one as absent).
        [Theory]
        [InlineData("PUT", Employee + "/account", "{'id':'00001','iban':'DE02120300000000202051','bic':'BYLADEM1001','differing_account_holder':'Max Huber'}")]
        [InlineData("PUT", Employee + "/activity", "{'id':'00001','employee_type':'angestellter','activity_type':'sozialversicherungspflichtige_beschaeftigung','job_title':'Baecker',"
            + "'job_carried_out':null,'highest_level_of_education':'mittlere_reife','highest_level_of_professional_training':'anerkannte_berufsausbildung',"
            + "'personnel_leasing':'keine_arbeitnehmerueberlassung','contractual_structure':'vollzeit_unbefristet','form_of_remuneration':'gehalt','number_of_business_unit':1,"
            + "'department':'Backstube','employee_group_accounting':1,'individual_cost_center_id':'100','individual_cost_unit_id':'K1','weekly_working_hours':40,"
            + "'allocation_of_working_hours_monday':8,'allocation_of_working_hours_tuesday':8,'allocation_of_working_hours_wednesday':8,'allocation_of_working_hours_thursday':8,"
            + "'allocation_of_working_hours_friday':8,'allocation_of_working_hours_saturday':0,'allocation_of_working_hours_sunday':0,'average_working_hours':38.5}")]
        [InlineData("PUT", Employee + "/address", Address)]
        [InlineData("PUT", Employee + "/personal-data", "{'id':'00001','first_name':'Anna','surname':'Huber','name_affix':null,'academic_title':'Dr.','name_prefix':null,"
            + "'birth_name':'Berger','birth_name_affix':null,'birth_name_prefix':null,'date_of_birth':'1990-05-12','place_of_birth':'Passau','country_of_birth':'D',"
            + "'nationality':0,'martial_status':'verheiratet','sex':'weiblich','social_security_number':'65120590H012','initial_day_of_entrance':'2020-03-01'}")]
        [InlineData("PUT", Employee + "/social-insurance", "{'id':'00001','contribution_class_health_insurance':'allgemeiner_beitrag','contribution_class_pension_insurance':'voller_beitrag',"
            + "'contribution_class_unemployment_insurance':'halber_beitrag','contribution_class_nursing_insurance':'voller_beitrag',"
            + "'is_additional_contribution_to_nursing_insurance_for_childless_ignored':true,'allocation_method':'nur_u2','legal_treatment':'anwendung_der_sv_bestimmungen_west',"
            + "'company_number_of_health_insurer':1234567,'branch_office_of_health_insurer':2}")]
        [InlineData("PUT", Employee + "/taxation", "{'id':'00001','tax_identification_number':'12345678903','employment_type':'hauptberuflich_im_inland',"
            + "'requested_annual_allowance':1200.5,'is_two_percent_flat_rate_taxation':true}")]
        [InlineData("PUT", Employee + "/private-insurance", "{'id':'00001','is_private_health_insured':true,'is_private_nursing_insured':false,"
            + "'monthly_premium_for_private_health_insurance':450.25,'monthly_contribution_to_basic_health_insurance':300,'monthly_premium_for_private_nursing_insurance':null}")]
        [InlineData("PUT", Employee + "/voluntary-insurance", "{'id':'00001','maximal_premium_for_voluntary_health_insurance':'ja','maximal_premium_for_voluntary_nursing_insurance':'nein'}")]
        [InlineData("PATCH", Employee + "/vacation-entitlement", "{'id':'00001','basic_vacation_entitlement':28}")]
        [InlineData("PUT", Client, "{'name':'Baeckerei Sonne','number':1,'consultant_number':29098}")]
        [InlineData("PUT", Client + "/cost-units/K1", "{'name':'Brot und Broetchen'}")]
        [InlineData("PUT", Client + "/employee-groups/1", "{'name':'Verkauf','clearing_account_id':4200}")]
        [InlineData("PUT", Employee + "/employment-periods/6", "{'date_of_commencement_of_employment':'2020-02-01','date_of_termination_of_employment':'2026-06-30'}")]
        [InlineData("PUT", Employee + "/vocational-trainings/7", "{'start':'2017-09-01','expected_end':'2020-08-31','actual_end':'2020-07-15'}")]
        [InlineData("PUT", Employee + "/gross-payments/1", "{'salary_type_id':200,'amount':175,'reduction':'nach_stunden','cost_center_allocation_id':null,'cost_unit_allocation_id':null}")]
        [InlineData("PUT", Client + "/calendar-records/1", "{'personnel_number':'00001','date_of_emergence':'2026-01-15','reason_for_absence_id':'K','salary_type_id':null,"
            + "'cost_center_id':null,'cost_unit_id':'K1','hours':6,'days':0.75,'differing_factor':null,'differing_pay_change':null}")]
        [InlineData("PUT", Client + "/month-records/1", "{'personnel_number':'00001','month_of_emergence':'2026-01','salary_type_id':200,'cost_center_id':'100',"
            + "'cost_unit_id':null,'value':15,'differing_factor':1.5,'differing_pay_change':null}")]
        public void AnUpdateStoresWhatALaterReadReturns(string method, string route, string body)
        {
            using (var fixture = new RouteFixture(Records))
            {
                // The same converted text is both sent and parsed for the comparison, so the
                // expected values equal what the host received.
                body = body.Replace('\'', '"');
                // Reference date 2026-01-01 lies in the seeded 01/2026 entries, and the read below
                // uses the same default date, so both address one month.
                Reply reply = fixture.Run(method, route, "2026-01-01", body);
                // Success is judged only by an empty ProcessMessages list.
                Assert.Empty(reply.ProcessMessages);
                // The GET uses the route that was written, which for the client and id routes is a
                // keyed read; Single requires exactly one returned object.
                JsonElement read = JsonDocument.Parse(RouteFixture.Json(fixture.Run("GET", route))).RootElement.EnumerateArray().Single();
                // id is skipped, so only the written values are compared. A sent null must be
                // absent from the read, since TryGetProperty then yields null. Other values are
                // compared as raw text, so 'amount':175 must come back as 175, not 175.0.
                foreach (JsonProperty sent in JsonDocument.Parse(body).RootElement.EnumerateObject().Where(p => p.Name != "id"))
                    Assert.Equal(sent.Value.ValueKind == JsonValueKind.Null ? null : sent.Value.GetRawText(),
                        read.TryGetProperty(sent.Name, out JsonElement value) ? value.GetRawText() : null);
            }
        }

        // A PUT must send every writeable property: one left out gives ObjectToWriteNotComplete and writes nothing.
        [Fact]
        public void AnUpdateWithoutEveryWriteablePropertyIsRefused()
        {
            using (var fixture = new RouteFixture(Records))
            {
                // Dropping ",'address_affix':null" leaves the body one writeable property short;
                // the reply must be stopped and carry exactly one LN22618 message.
                Reply reply = fixture.Run("PUT", Employee + "/address", "2026-01-01", Address.Replace(",'address_affix':null", "").Replace('\'', '"'));
                Assert.True(reply.Stopped);
                Assert.Equal("LN22618", Assert.Single(reply.ProcessMessages).Id);
            }
        }

        // A historical 1:1 resource is written to the reference month's entry: a later month gets a new entry, earlier
        // months keep theirs, before the first entry there is none (NoHistoricalEntriesFound, not an invalid date), and an
        // entry written there joins the one history.
        [Fact]
        public void AHistoricalUpdateWritesTheReferenceMonthsEntry()
        {
            using (var fixture = new RouteFixture(Records))
            {
                // Against the seeded January entry (both flags J, health premium 420.5), this body
                // flips the health flag, keeps nursing insured, clears the health premium and sets
                // a nursing premium, so each read shows which entry answered.
                string body = "{'id':'00001','is_private_health_insured':false,'is_private_nursing_insured':true,'monthly_premium_for_private_health_insurance':null,"
                    + "'monthly_contribution_to_basic_health_insurance':null,'monthly_premium_for_private_nursing_insurance':60}";
                // 2026-04-10 lies in 04/2026, after the only entry (01/2026), so a new entry
                // starts there.
                Assert.Empty(fixture.Run("PUT", Employee + "/private-insurance", "2026-04-10", body.Replace('\'', '"')).ProcessMessages);
                // Each read passes its own reference date to the same fixture, so it sees the
                // write above.
                string Read(string date) => fixture.Run("GET", Employee + "/private-insurance", date).ToJson();
                // March still falls in the January entry, so the seeded 420.5 is unchanged.
                Assert.Contains("\"monthly_premium_for_private_health_insurance\": 420.5", Read("2026-03-31"));
                // June falls in the new April entry, which carries the nursing premium of 60.
                Assert.Contains("\"monthly_premium_for_private_nursing_insurance\": 60", Read("2026-06-01"));
                // December 2025 precedes the first entry, so the read gives LN22621 instead of an
                // object.
                Assert.Contains("LN22621", Read("2025-12-01"));
                // An entry before the first one joins the same history: every month reads one object.
                Assert.Empty(fixture.Run("PUT", Employee + "/private-insurance", "2025-06-01", body.Replace('\'', '"')).ProcessMessages);
                // After the 2025-06 write, March 2026 still reads as one object, not one per
                // entry.
                Assert.Single(fixture.Run("GET", Employee + "/private-insurance", "2026-03-31").Objects);
            }
        }
    }
}
