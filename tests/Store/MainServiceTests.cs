/*
 * Exercises the store through CDLCIEL_MainService on the data path the base class opens for each
 * test. Records are created, saved, selected by filter or history month, stepped with SelectNext
 * and read back. The helpers Open, New, ClientWithEmployees and Get assert every return code, so
 * each test reads as a chain of expected codes. Most tests start from ClientWithEmployees and open
 * fresh handles below its client record. Membership in the 'Engine session' collection makes xUnit
 * run these tests one at a time with the other classes in that collection.
 */
using System;
using System.IO;
using Torderel.Pws.Lug.Tests.Wrap;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.MELI;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TL;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Store
{
    /// <summary>The store through CDLCIEL_MainService, on a fresh data path per test.</summary>
    [Collection("Engine session")]
    public class MainServiceTests : DataPathSessionTest
    {
        /// <summary>
        /// Attriplex of the history array that the single-month history test writes and reads.
        /// </summary>
        private const string NblArray = "Hist_Array_Kennz_NBL von MA_SV von MA_Statistik";

        /// <summary>
        /// Opens class classId below parent on a fresh handle, with a string filter unless filter
        /// is null, and asserts the result: callers pass WRAP_CIEL_EOF where nothing matches yet
        /// and WRAP_CIEL_OK where a first row is selected.
        /// </summary>
        private CDLCIEL_HandleAggHandle Open(ushort classId, string filter, CDLCIEL_HandleAggHandle parent, int expected)
        {
            CDLCIEL_HandleAggHandle handle = CDLCIEL_HandleAggHandle.CreateInstance();
            Assert.Equal(expected, service.CreateNewPersAgg(classId, filter == null ? null : CDLCIEL_StrResultsetFilter.CreateInstance(filter), parent, null, null, handle, CIELDefines.WRAP_CIEL_DEFAULT_SORT_KEY));
            return handle;
        }

        /// <summary>
        /// Appends a record in three steps: SelectNew, then name/value pairs set with full
        /// checking, then Save. The pairs are read two at a time, so an odd count throws
        /// IndexOutOfRangeException on the last name.
        /// </summary>
        private void New(CDLCIEL_HandleAggHandle handle, params string[] attributesAndValues)
        {
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.SelectNew(handle));
            for (int i = 0; i < attributesAndValues.Length; i += 2)
                Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.SetAttribute(handle, attributesAndValues[i], attributesAndValues[i + 1], OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.CheckIntensity_Full)));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.Save(handle));
        }

        /// <summary>
        /// Saves class 714 with MDT_Nr 4711, then one class 550 record below it per number/name
        /// pair, and returns the 550 handle. Both opens expect EOF, so this only works once per
        /// test, on an empty data path.
        /// </summary>
        private CDLCIEL_HandleAggHandle ClientWithEmployees(params string[] numbersAndNames)
        {
            CDLCIEL_HandleAggHandle client = Open(714, null, null, CIELDefines.WRAP_CIEL_EOF);
            New(client, "MDT_Nr", "4711", "MDT_Name", "Muster GmbH");
            CDLCIEL_HandleAggHandle employees = Open(550, null, client, CIELDefines.WRAP_CIEL_EOF);
            for (int i = 0; i < numbersAndNames.Length; i += 2)
                New(employees, "Mitarbeiternummer", numbersAndNames[i], "Nachname", numbersAndNames[i + 1]);
            return employees;
        }

        private string Get(CDLCIEL_HandleAggHandle handle, string attriplex)
        {
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.GetAttribute(handle, attriplex, out string value));
            return value;
        }

        [Fact]
        public void ClientAndEmployeeSavedAreReadBackByFilterAfterTheDataPathIsReopened()
        {
            ClientWithEmployees("12", "Maier");
            // The saved data is read back through a closed and reopened data path. The && stops at
            // the first failing call, and that call's text in error becomes the assert message.
            Assert.True(server.CloseDataPath(out error) && server.OpenDataPath(ref error, folder), error);

            CDLCIEL_HandleAggHandle client = Open(714, "(MDT_Nr = '4711')", null, CIELDefines.WRAP_CIEL_OK);
            Assert.Equal("Muster GmbH", Get(client, "MDT_Name"));
            CDLCIEL_HandleAggHandle employee = Open(550, "(Mitarbeiternummer = '12')", client, CIELDefines.WRAP_CIEL_OK);
            Assert.Equal("Maier", Get(employee, "Nachname"));
            // GetMin(4711) in the last test gives 4711000000000001; this employee, the record
            // saved in range 4711 after the client, gets the next id.
            Assert.Equal("4711000000000002", Get(employee, "objectId"));
            Assert.Equal(CIELDefines.WRAP_CIEL_EOF, service.SelectNext(employee));
        }

        [Fact]
        public void AHistoryEntryOfOneMonthIsReadForThatMonthOnly()
        {
            CDLCIEL_HandleAggHandle employee = ClientWithEmployees("12", "Maier");
            CIEL_AttributeInfoList entry = CIEL_AttributeInfoList.CreateInstance();
            entry.AddTail(CDLCIEL_UpdateInfo.CreateInstance("Wahr", "J"));
            OMCheckIntensity none = OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.NO_CHECK_INTENSITY);
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.SetHistArray(employee, CDLCIEL_AttributeInfo.CreateInstance(NblArray), Abrechnungsdatum.CreateInstance(3, 2024), entry, none));
            // The identical entry for April, the month after, is answered with
            // WRAP_CIEL_HIST_NO_CHANGE instead of OK.
            Assert.Equal(CIELDefines.WRAP_CIEL_HIST_NO_CHANGE, service.SetHistArray(employee, CDLCIEL_AttributeInfo.CreateInstance(NblArray), Abrechnungsdatum.CreateInstance(4, 2024), entry, none));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.Save(employee));

            employee = Open(550, "(Mitarbeiternummer = '12')", Open(714, null, null, CIELDefines.WRAP_CIEL_OK), CIELDefines.WRAP_CIEL_OK);
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.GetHistAttribute(employee, CDLCIEL_AttributeInfo.CreateInstance(NblArray), Abrechnungsdatum.CreateInstance(3, 2024), CDLCIEL_AttributeInfo.CreateInstance("Wahr"), out string march));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.GetHistAttribute(employee, CDLCIEL_AttributeInfo.CreateInstance(NblArray), Abrechnungsdatum.CreateInstance(2, 2024), CDLCIEL_AttributeInfo.CreateInstance("Wahr"), out string february));
            // February, the month before the March entry, reads as an empty string rather than as
            // an error code.
            Assert.Equal(("J", ""), (march, february));
        }

        [Fact]
        public void HistoryEntriesOfAnAggregateAreSelectedPerMonthAndANewOneCopiesTheValidOne()
        {
            CDLCIEL_HandleAggHandle employee = ClientWithEmployees("12", "Maier");
            CDLCIEL_HandleAggHandle payments = Open(660, null, employee, CIELDefines.WRAP_CIEL_EOF);
            New(payments, "Festbezugsnummer", "1", "Gueltig_ab", "01/2024", "Betrag", "100.5");
            // The new entry valid from 03/2024 starts as a copy of the one valid then, so Betrag
            // reads 100.5 before it is set to 200.
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.SelectNewHist(payments, CDLCIEL_UpdateInfo.CreateInstance("Gueltig_ab", "03/2024"), null));
            Assert.Equal("100.5", Get(payments, "Betrag"));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.SetAttribute(payments, "Betrag", "200", null));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.Save(payments));

            payments = Open(660, null, employee, CIELDefines.WRAP_CIEL_OK);
            // For 02/2024 under key (660, 1) the entry in force is the 01/2024 one, and it is the
            // only row selected.
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.SelectHistFilterMulti(payments, CDLCIEL_UpdateInfo.CreateInstance("Gueltig_ab", "02/2024"), null, OMKeyId.CreateInstance(660, 1)));
            Assert.Equal(("01/2024", "100.5"), (Get(payments, "Gueltig_ab"), Get(payments, "Betrag")));
            Assert.Equal(CIELDefines.WRAP_CIEL_EOF, service.SelectNext(payments));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.SelectHistFilterMulti(payments, CDLCIEL_UpdateInfo.CreateInstance("Gueltig_ab", "05/2024"), null, OMKeyId.CreateInstance(660, 1)));
            Assert.Equal("200", Get(payments, "Betrag"));
            // 12/2023 precedes the first entry, so no entry is in force and the code is EOF.
            Assert.Equal(CIELDefines.WRAP_CIEL_EOF, service.SelectHistFilterMulti(payments, CDLCIEL_UpdateInfo.CreateInstance("Gueltig_ab", "12/2023"), null, OMKeyId.CreateInstance(660, 1)));
        }

        [Fact]
        public void ARecordOfAClassBelowTheClientIsOwnedByTheClientAlsoWhenOpenedBelowAnEmployee()
        {
            CDLCIEL_HandleAggHandle employee = ClientWithEmployees("12", "Maier");
            // The record is saved through a handle opened below the employee, yet it is found
            // again through a handle opened below the client.
            New(Open(594, null, employee, CIELDefines.WRAP_CIEL_EOF), "Zaehler", "1", "Mitarbeiternummer", "12");
            Assert.Equal("1", Get(Open(594, null, Open(714, null, null, CIELDefines.WRAP_CIEL_OK), CIELDefines.WRAP_CIEL_OK), "Zaehler"));
        }

        [Fact]
        public void AFilterWithUndAndOderSelectsTheRightRowsAlsoAfterTheRoundTrip()
        {
            // Employees 12 Maier, 13 O'Neil and 14 Maier; a doubled quote inside a filter stands
            // for one apostrophe.
            ClientWithEmployees("12", "Maier", "13", "O'Neil", "14", "Maier");
            CDLCIEL_HandleAggHandle client = Open(714, null, null, CIELDefines.WRAP_CIEL_OK);

            // Read as (Maier und not 12) oder O'Neil, this matches 13 and 14, returned in that
            // order; with oder grouped first it would match 14 only.
            CDLCIEL_HandleAggHandle rows = Open(550, "(Nachname = 'Maier') und (Mitarbeiternummer <> '12') oder Nachname = 'O''Neil'", client, CIELDefines.WRAP_CIEL_OK);
            Assert.Equal("13", Get(rows, "Mitarbeiternummer"));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.SelectNext(rows));
            Assert.Equal("14", Get(rows, "Mitarbeiternummer"));
            Assert.Equal(CIELDefines.WRAP_CIEL_EOF, service.SelectNext(rows));

            // The second filter is kept as one group joined by und, so Maier und (>= 13 oder
            // O'Neil) leaves only 14, where the ungrouped form would also match 13.
            string joined = CDLCIEL_ResultsetFilter.GetFilterString(null, CDLCIEL_StrResultsetFilter.CreateInstance("Nachname = 'Maier'"), CDLCIEL_StrResultsetFilter.CreateInstance("Mitarbeiternummer >= '13' oder Nachname = 'O''Neil'"));
            rows = Open(550, joined, client, CIELDefines.WRAP_CIEL_OK);
            Assert.Equal("14", Get(rows, "Mitarbeiternummer"));
            Assert.Equal(CIELDefines.WRAP_CIEL_EOF, service.SelectNext(rows));
            // An unclosed parenthesis makes the open fail with WRAP_CIEL_INVALID_FILTER.
            Open(550, "(Nachname = 'Maier'", client, CIELDefines.WRAP_CIEL_INVALID_FILTER);
        }

        [Fact]
        public void ATransactionDisposedWithoutEndLeavesTheDataFileAsItWas()
        {
            CDLCIEL_HandleAggHandle employee = ClientWithEmployees("12", "Maier");
            // Text of the first JSON file in the data path after the saves; the indexing throws if
            // there is none.
            string file = Directory.GetFiles(folder, "*.json")[0], before = File.ReadAllText(file);
            using (OMTransaction transaction = OMTransaction.CreateInstance())
            {
                transaction.BeginTransaction();
                Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.SetAttribute(employee, "Nachname", "Huber", null));
                Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.Save(employee));
            }
            // Disposing the transaction without ending it leaves both the file text and the stored
            // name unchanged.
            Assert.Equal(before, File.ReadAllText(file));
            Assert.Equal("Maier", Get(Open(550, null, Open(714, null, null, CIELDefines.WRAP_CIEL_OK), CIELDefines.WRAP_CIEL_OK), "Nachname"));
        }

        [Fact]
        public void AValueItsDataTypeRejectsAndAMissingKeyGiveTheirCodeAndAMessage()
        {
            CDLCIEL_HandleAggHandle employee = ClientWithEmployees("12", "Maier");
            // 31 February is not a real date, so the value is rejected with
            // WRAP_CIEL_ATTRIBUTE_INCORRECT.
            Assert.Equal(CIELDefines.WRAP_CIEL_ATTRIBUTE_INCORRECT, service.SetAttribute(employee, "Geburtsdatum", "31.02.2000", null));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.SelectNew(employee));
            // A new record saved without Mitarbeiternummer fails as a whole with
            // WRAP_CIEL_AGG_INCORRECT.
            Assert.Equal(CIELDefines.WRAP_CIEL_AGG_INCORRECT, service.Save(employee));

            MELIMessageList messages = MELIMessageList.GetMsgList();
            string text = null, key = null;
            // The base constructor cleared the list, so it holds just these two messages, in the
            // order of the two failures.
            Assert.Equal(2, messages.GetNumOfEntries());
            Assert.True(messages.GetText(0, ref text) && messages.GetText(1, ref key));
            Assert.Equal(MELIMessage.EMsgType.eError, messages[0].Type);
            Assert.Equal(("The value '31.02.2000' is not valid for 'Geburtsdatum'.", "Mitarbeiter: the key 'Mitarbeiternummer' has no value."), (text, key));
        }

        [Fact]
        public void ADataTypeByClassIdIsOfItsKindAndItsBasesAndWritesItsDatabaseText()
        {
            OMDataType truth = OMDataType.Upcast(OMMeta.CreateInstance(5051)), month = OMDataType.Upcast(OMMeta.CreateInstance(7002));
            // IsOfType is true for the data type's own kind and for its bases, and a fresh value
            // stays undefined until it is assigned.
            Assert.Equal((true, true, false, false), (Wahrheit.IsOfType(truth), DTChar.IsOfType(truth), Schalter.IsOfType(truth), truth.IsDefined()));
            Wahrheit.Upcast(truth).Assign((sbyte)'J');
            Abrechnungsdatum.Upcast(month).Assign(new DateTime(2024, 3, 15));
            Assert.Equal((true, false), (DTDate.IsOfType(month), DTString.IsOfType(month)));
            // In database form J stays J, and 15 March 2024 becomes 03/2024 with the day dropped.
            truth.ConvToOFL(out string j, TLOutputFormat.EDevice.Device_Database);
            month.ConvToOFL(out string march, TLOutputFormat.EDevice.Device_Database);
            Assert.Equal(("J", "03/2024"), (j, march));

            OMObjectId id = OMObjectId.CreateInstance();
            Assert.False(id.SetFromSQL("42"));
            // GetMin(4711) is the lowest id of range 4711: 4711 followed by 000000000001.
            Assert.Equal("4711000000000001", id.Assign(OMUniqueId.GetMin(4711)).ConvToStr());
        }
    }
}
