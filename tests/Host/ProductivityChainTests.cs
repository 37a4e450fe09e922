using System;
using Torderel.Framework.ServiceBus.Hosting;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps;
using Xunit;

namespace Torderel.Pws.Lug.Tests.Host
{
    public class ProductivityChainTests
    {
        private const string KnownClient = "0f8fad5b-d9cb-469f-a165-70867728950e";

        // A known client passes SetInitialProductivityFromGuid, the productivity step and ReadProductivities and
        // stops at the remote read (SB00003: no business layer loaded); an unknown one gives ObjectNotFound
        // (LN22622), a malformed one InvalidClientGuid (LN22615).
        [Theory]
        [InlineData(KnownClient, "SB00003")]
        [InlineData("11111111-2222-3333-4444-555555555555", "LN22622")]
        [InlineData("not-a-guid", "LN22615")]
        public void ClientGuidDecidesHowFarTheEmployeeReadGets(string clientGuid, string messageId)
        {
            Guid dataPath = Guid.NewGuid();
            var settings = new HostSettings { Components = { ["P0000041"] = false }, Directories = { [dataPath] = "data" } };
            settings.Clients.Add(new ClientSetting { Guid = Guid.Parse(KnownClient), ProgramNumber = "301", DataPath = dataPath, Number = 7 });
            using (var host = new ServiceBusHost(settings, new[] { typeof(Client).Assembly, typeof(ReadProductivities).Assembly }))
            {
                Reply reply = host.Send("GET", "hr/v1/clients/" + clientGuid + "/employees", "2026-01-01", null);

                Assert.True(reply.Stopped);
                Assert.Equal(messageId, Assert.Single(reply.ProcessMessages).Id);
            }
        }
    }
}
