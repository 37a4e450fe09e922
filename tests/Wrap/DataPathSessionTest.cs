/*
 * Gives each test instance a running engine: it initializes the engine globally and for the
 * thread, opens a new temporary folder as the data path and clears the message list. Dispose
 * deinitializes the thread and then the engine globally, clears the messages again and finally
 * disposes the wrapper lifetime manager.
 */
using System;
using System.IO;
using Torderel.Pws.Lug.Wrap;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.MELI;
using Torderel.Pws.Lug.Wrap.WOOR;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Wrap
{
    /// <summary>An engine session on a fresh data path per test, ended and its wrappers disposed afterwards.</summary>
    public abstract class DataPathSessionTest : IDisposable
    {
        /// <summary>
        /// Created before server and service, since field initializers run in declaration order,
        /// and disposed last in Dispose.
        /// </summary>
        private readonly WrapperLifetimeManager lifetime = new WrapperLifetimeManager();
        protected readonly WOORServer server = WOORServer.CreateInstance();
        protected readonly string folder = Directory.CreateTempSubdirectory().FullName;
        protected readonly CDLCIEL_MainService service = CDLCIEL_MainService.CreateInstance();
        protected string error = string.Empty;

        protected DataPathSessionTest()
        {
            Assert.True(server.InitializeGlobal(ref error) && server.InitializeThread(ref error, false) && server.OpenDataPath(ref error, folder), error);
            // Cleared so that each test sees only the messages its own calls produce.
            MELIMessageList.GetMsgList().Reset();
        }

        public void Dispose()
        {
            server.DeinitializeThread(out _);
            server.DeinitializeGlobal(ref error);
            MELIMessageList.GetMsgList().Reset();
            lifetime.Dispose();
        }
    }
}
