/*
 * Walks the cursor of a class 728 aggregate below a saved 4711 client through the Kostenstelle
 * wrapper. Records are added with SelectNew and Save, then selected by filter, positioned first or
 * last and stepped until EOF. Attribute values go through the service and the handle, while cursor
 * moves go through the wrapper, which views the same native object. Once the wrapper is detached,
 * its selections fail until a set opened through the service is attached.
 */
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.PS;
using Torderel.Pws.Lug.Wrap.TL;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Wrap
{
    /// <summary>The selection of a persistent aggregate (PS.Kostenstelle over the cursor of a handle) on a fresh data path.</summary>
    [Collection("Engine session")]
    public class PersAggSelectionTests : DataPathSessionTest
    {
        /// <summary>Views a native object as wrapper T (one engine object, one pointer for the whole chain).</summary>
        private abstract class View : WrapperBase
        {
            /// <summary>
            /// Derives from WrapperBase so it can call GetOrCreateWrapper; the result wraps the
            /// native pointer of inst as T, so no second engine object is created.
            /// </summary>
            public static T As<T>(WrapperBase inst) where T : WrapperBase { return GetOrCreateWrapper<T>(typeof(T).FullName, inst.GetWrappedNativeInstance(), false); }
        }

        private string Number(CDLCIEL_HandleAggHandle handle)
        {
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.GetAttribute(handle, "Kostenstellennr", out string value));
            return value;
        }

        [Fact]
        public void NewCostCentresSavedAreSelectedByFilterWalkedToEofAndGoneUntilAttachedAgain()
        {
            CDLCIEL_HandleAggHandle client = CDLCIEL_HandleAggHandle.CreateInstance(), handle = CDLCIEL_HandleAggHandle.CreateInstance();
            Assert.Equal(CIELDefines.WRAP_CIEL_EOF, service.CreateNewPersAgg(714, null, null, null, null, client, OMPersAgg.NoKey));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.SelectNew(client));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.SetAttribute(client, "MDT_Nr", "4711", null));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.Save(client));
            Assert.Equal(CIELDefines.WRAP_CIEL_EOF, service.CreateNewPersAgg(728, null, client, null, null, handle, OMPersAgg.NoKey));
            Kostenstelle centres = View.As<Kostenstelle>(handle);
            foreach (string number in new[] { "200", "100" })
            {
                Assert.Equal(1, centres.SelectNew());
                Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.SetAttribute(handle, "Kostenstellennr", number, null));
                Assert.Equal(CIELDefines.WRAP_CIEL_OK, centres.Save(null, false));
            }

            Assert.Equal(CIELDefines.WRAP_CIEL_OK, centres.SelectFilter(OMPersAgg.NoKey, "Kostenstellennr = '100'", EPosition.eFirst, false));
            // Centre 100 was the third record saved in range 4711, after the client and centre
            // 200, and its id ends in 3.
            Assert.Equal(("100", "4711000000000003"), (Number(handle), ((OMPersAgg)centres).objectId.ConvToStr()));
            // With an empty filter and no sort key, the last row is 100: the one saved last, not
            // the one with the highest number.
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, centres.SelectFilter(OMPersAgg.NoKey, "", EPosition.eLast, false));
            Assert.Equal("100", Number(handle));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, centres.SelectStep(EPosition.ePrevious));
            Assert.Equal("200", Number(handle));
            // Stepping back from 200, the first row, runs off the start and yields EOF.
            Assert.Equal(CIELDefines.WRAP_CIEL_EOF, centres.SelectStep(EPosition.ePrevious));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, centres.SelectPosition(EPosition.eLast, OMPersAgg.NoKey, false));
            Assert.Equal(CIELDefines.WRAP_CIEL_EOF, centres.SelectStep(EPosition.eNext));
            Assert.Equal(CIELDefines.WRAP_CIEL_EOF, centres.SelectFilter(OMPersAgg.NoKey, "Kostenstellennr = '300'", EPosition.eFirst, false));

            centres.Detach();
            // Once detached, the wrapper has no set to select in and answers
            // WRAP_CIEL_INVALID_HANDLE.
            Assert.Equal(CIELDefines.WRAP_CIEL_INVALID_HANDLE, centres.SelectFilter(OMPersAgg.NoKey, "", EPosition.eFirst, false));
            CDLCIEL_HandleAggHandle set = CDLCIEL_HandleAggHandle.CreateInstance();
            // The new set is opened through the service on its own handle, filtered on 100, and
            // then attached to the wrapper.
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, service.CreateNewPersAgg(728, CDLCIEL_StrResultsetFilter.CreateInstance("Kostenstellennr = '100'"), client, null, null, set, OMPersAgg.NoKey));
            ((OMPersAgg)centres).Attach(View.As<OMStorableSet>(set));
            Assert.Equal(CIELDefines.WRAP_CIEL_OK, centres.SelectStep(EPosition.eFirst));
            // The value is still read through handle, not through set.
            Assert.Equal("200", Number(handle));
        }
    }
}
