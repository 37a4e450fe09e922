/*
 * Two tests of the engine wrappers, each inside a WrapperLifetimeManager scope. The first starts a
 * WOORServer globally and per thread on a new temporary folder, opens it as data path, and looks
 * up field 5001 and the aggregate that owns it. It then closes the path and expects the folder to
 * be reported as active still. It runs twice, so the second round passes only if start-up works
 * again after the first scope has disposed its wrappers. The second test adds a warning through
 * EngineMessages and reads it back, and then the reset, through MELIMessageList.
 */
extern alias engine;
using System.IO;
using engine::Torderel.Pws.Lug.Engine.Messages;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.BW;
using Torderel.Pws.Lug.Wrap.MELI;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.WOOR;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Engine
{
    /// <summary>The engine session is one per process: these tests run one at a time.</summary>
    [Collection("Engine session")]
    public class EngineStartUpTests
    {
        [Fact]
        public void StartUpAsLugEnvironmentFindsTheClientNumberAgainAfterAllWrappersAreDisposed()
        {
            // Both rounds use the same folder, so the second round opens a data path that the
            // first has already used.
            string folder = Directory.CreateTempSubdirectory().FullName;
            for (int round = 0; round < 2; round++)
                using (new WrapperLifetimeManager())
                {
                    WOORServer server = WOORServer.CreateInstance();
                    string error = string.Empty;
                    // Each call fills error when it fails; passing it as the assertion message
                    // makes a failing step report the engine's text.
                    Assert.True(server.InitializeGlobal(ref error), error);
                    try
                    {
                        Assert.True(server.InitializeThread(ref error, false), error);
                        Assert.True(server.OpenDataPath(ref error, folder), error);
                        StimMetaAttribute number = StimMetaGroup.CreateAllStimMeta(CDlGeneralMetaSupplement.eConnectAll).FindAttributeByFieldId(5001);
                        Assert.Equal(("MDT_Nr", 5001, "Mandant"), (number.Attriplex, number.FieldId, number.AttriplexRoot));
                        StimMetaPersagg client = number.GetOwnerGroup().GetMetaPersAgg(number.AttriplexRoot);
                        Assert.Equal((714, "Mandant"), (client.ClassId, client.Name));
                        // Assert.Single fails unless the client aggregate has exactly one
                        // select-key segment.
                        Assert.Equal("MDT_Nr", Assert.Single(client.GetSelectkeySegmentArray()).Attriplex);
                        Assert.True(server.CloseDataPath(out error), error);
                        Assert.True(server.GetActiveDataPath(out error, out string active) && active == folder, error);
                    }
                    finally
                    {
                        // The finally block undoes both initializations, thread first, even when
                        // an assertion throws, and before the scope disposes the wrappers.
                        server.DeinitializeThread(out _);
                        server.DeinitializeGlobal(ref error);
                    }
                }
        }

        [Fact]
        public void AMessageTheEngineAddsReadsBackThroughTheMessageList()
        {
            using (new WrapperLifetimeManager())
            {
                MELIMessageList list = MELIMessageList.GetMsgList();
                // The list is reset first so that the count of one below sees only this test's
                // message.
                list.Reset();
                EngineMessages.Add((int)MELIMessage.EMsgType.eWarning, 42, "Kostenstelle fehlt");
                Assert.Equal(1, list.GetNumOfEntries());
                Assert.Equal((MELIMessage.EMsgType.eWarning, 42u), (list[0].Type, list[0].Number));
                string text = null;
                Assert.True(list.GetText(0, ref text));
                Assert.True(list.GetMultiMessageText(out string all));
                Assert.Equal(("Kostenstelle fehlt", "Kostenstelle fehlt"), (text, all));
                // An index past the last entry gives null rather than throwing.
                Assert.Null(list[1]);
                list.Reset();
                // A fresh GetMsgList call sees the reset, so it returns the same list; once the
                // list is empty, GetMultiMessageText returns false.
                Assert.Equal(0, MELIMessageList.GetMsgList().GetNumOfEntries());
                Assert.False(list.GetMultiMessageText(out all));
            }
        }
    }
}
