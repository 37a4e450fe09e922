using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Torderel.Framework.ServiceBus.Hosting;

namespace Torderel.Pws.Lug.Tests.Routes
{
    /// <summary>
    /// One host as the start builds it, on a fresh temp data path holding the given records
    /// (the items of lug-data.json's Records list), with clients 1 and 2 of consultant 29098.
    /// </summary>
    public sealed class RouteFixture : IDisposable
    {
        public const string Client1 = "0f8fad5b-d9cb-469f-a165-70867728950e", Client2 = "7c9e6679-7425-40de-944b-e07fc1f90ae7";

        /// <summary>Client 1's Mandant record; its id is the owner id of the records below it.</summary>
        public const string Mandant1 = "{\"Id\":1000000000001,\"ClassId\":714,\"Values\":{\"MDT_Nr\":\"1\",\"Beraternummer\":\"29098\",\"MDT_Name\":\"Eins\"}}";

        private readonly ServiceBusHost host;

        public RouteFixture(string records = Mandant1, string allowedComponent = "P0000000")
        {
            DataPath = Directory.CreateTempSubdirectory("lug-routes").FullName;
            File.WriteAllText(Path.Combine(DataPath, "lug-data.json"), "{\"Records\":[" + records + "]}");
            Guid directory = Guid.NewGuid();
            var settings = new HostSettings
            {
                Assemblies = { "Torderel.Pws.Lug.ConnectPlugIn.Contracts", "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector", "Torderel.Pws.Lug.ConnectPlugIn.Business" },
                Components = { ["P0000041"] = false },
                Directories = { [directory] = DataPath },
                AllowedComponents = { allowedComponent }
            };
            foreach ((string guid, int number) in new[] { (Client1, 1), (Client2, 2) })
                settings.Clients.Add(new ClientSetting { Guid = Guid.Parse(guid), ProgramNumber = "301", DataPath = directory, Number = number, ConsultantNumber = 29098 });
            host = new ServiceBusHost(settings, settings.Assemblies.Select(Assembly.Load));
            host.Start();
        }

        public string DataPath { get; }

        /// <summary>route: after hr/v1/, e.g. "clients/" + Client1 + "/employees"; referenceDate yyyy-MM-dd or null.</summary>
        public Reply Run(string method, string route, string referenceDate = "2026-01-01", string bodyJson = null)
            => host.Send(method, "hr/v1/" + route, referenceDate, bodyJson);

        /// <summary>The reply's objects as compact JSON, the way the start prints them.</summary>
        public static string Json(Reply reply) => JsonSerializer.Serialize(reply.Objects, new JsonSerializerOptions(ResourceJson.Options) { WriteIndented = false });

        public void Dispose()
        {
            host.Dispose();
            Directory.Delete(DataPath, true);
        }
    }
}
