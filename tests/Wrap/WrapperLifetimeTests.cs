/*
 * Checks what disposing a WrapperLifetimeManager releases. Native state that a wrapper owns, such
 * as the hook's heap object, is gone afterwards, while engine-owned metadata and the wrappers read
 * from it stay usable. A later scope gets new wrapper objects over the same native pointers. The
 * second test stores a record directly through the engine's DataStore and reads it back as an
 * absence-key pseudo attribute whose values outlive the scope.
 */
extern alias engine;
using System;
using System.IO;
using engine::Torderel.Pws.Lug.Engine.Store;
using engine::Torderel.Pws.Lug.Engine;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.BW;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.PS;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Wrap
{
    [Collection("Engine session")]
    public class WrapperLifetimeTests
    {
        [Fact]
        public void DisposalFreesWhatTheWrapperOwnsAndLeavesWhatTheEngineOwns()
        {
            StimMetaAttribute number;
            IntPtr hook;
            object hookState;
            using (new WrapperLifetimeManager())
            {
                number = StimMetaGroup.CreateAllStimMeta(CDlGeneralMetaSupplement.eConnectAll).FindAttributeByFieldId(5001);
                hook = CDlPsStammdatenProtOBHook.CreateInstance(1, 2).GetWrappedNativeInstance();
                hookState = NativeHeap.Get<object>(hook);
                Assert.NotNull(hookState);
            }
            // The heap entry at the hook's pointer is no longer the state seen inside the scope.
            Assert.NotSame(hookState, NativeHeap.Get<object>(hook));
            Assert.Equal(5001, number.FieldId);
            using (new WrapperLifetimeManager())
            {
                StimMetaAttribute again = StimMetaGroup.CreateAllStimMeta(CDlGeneralMetaSupplement.eConnectAll).FindAttributeByFieldId(5001);
                Assert.NotSame(number, again);
                // A new scope creates a new wrapper object, but it sits over the same native
                // attribute.
                Assert.Equal((number.GetWrappedNativeInstance(), "MDT_Nr"), (again.GetWrappedNativeInstance(), again.Attriplex));
            }
        }

        [Fact]
        public void TheAbsenceKeysOfTheOpenDataPathReadAsPseudoAttributesAfterTheirWrappersAreDisposed()
        {
            DataStore.Open(Directory.CreateTempSubdirectory().FullName);
            try
            {
                var record = new engine::Torderel.Pws.Lug.Engine.Store.Record { Id = 1000000000001, ClassId = 577 };
                record.Values["Ausfallschluessel"] = "KR";
                record.Values["ZusatzangabenKrank"] = "3";
                DataStore.Put(record);
                MDT_Ausfallschluessel.ASF_PseudoAttr key;
                using (new WrapperLifetimeManager())
                    key = Assert.Single(MDT_Ausfallschluessel.GetArrPseudoAttr());
                Assert.Equal(("KR", 3), (key.AsKuerzel, key.ZusatzangabenKrank));
            }
            finally
            {
                // Closed in finally, so a failing assert does not leave the store open for the
                // next test.
                DataStore.Close();
            }
        }
    }
}
