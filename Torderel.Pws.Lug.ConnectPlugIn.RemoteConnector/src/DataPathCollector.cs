/*
 * Groups clients by data path as steps collect them, then turns the grouping into the DataPathList
 * contract. DataPathListInternal keys its DataPathInternal entries by data path GUID, and each
 * entry keys its CentralClient objects by client GUID, so adding the same client twice has no
 * effect. Callers add every client first and generate the list once at the end.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector
{
    sealed class DataPathInternal
    {
        private Guid dataPathGuid;
        private readonly string dataPathDir;
        /// <summary>
        /// Keyed by client GUID, so each client appears once in the generated Clients array.
        /// </summary>
        private readonly IDictionary<Guid, CentralClient> clients;

        public DataPathInternal(Guid dataPathGuid, string dataPathDir)
        {
            this.dataPathGuid = dataPathGuid;
            this.dataPathDir = dataPathDir;
            this.clients = new Dictionary<Guid, CentralClient>();
        }

        public DataPath GenerateDataPath()
        {
            return new DataPath()
            {
                Id = dataPathGuid.ToString(),
                Path = dataPathDir,
                Clients = clients.Values.ToArray()
            };
        }

        public void AddClient(Guid clientGuid, int clientNumber, int consultantNumber)
        {
            // If a client GUID is added again, the first client and consultant numbers are kept
            // and the later ones are dropped.
            if (!clients.ContainsKey(clientGuid))
            {
                clients.Add(clientGuid, new CentralClient() { Id = clientGuid.ToString(), ClientNumber = clientNumber, ConsultantNumber = consultantNumber });
            }
        }
    }

    sealed class DataPathListInternal
    {
        private readonly IDictionary<Guid, DataPathInternal> dataPaths;

        public DataPathListInternal()
        {
            this.dataPaths = new Dictionary<Guid, DataPathInternal>();
        }

        public DataPathList GenerateDataPathList()
        {
            return new DataPathList
            {
                DataPaths = dataPaths.Select(dp => dp.Value.GenerateDataPath()).ToArray()
            };
        }

        public void AddClient(Guid dataPathGuid, string dataPathDir, Guid clientGuid, int clientNumber, int consultantNumber)
        {
            // A null or empty directory drops the client entirely, so no data path entry ever
            // exists without a path.
            if (string.IsNullOrEmpty(dataPathDir))
            {
                return;
            }

            DataPathInternal dataPath;
            // The directory comes from the first add for a GUID; later adds for that GUID that
            // give another directory keep the first one.
            if (!dataPaths.TryGetValue(dataPathGuid, out dataPath))
            {
                dataPath = new DataPathInternal(dataPathGuid, dataPathDir);
                dataPaths.Add(dataPathGuid, dataPath);
            }

            dataPath.AddClient(clientGuid, clientNumber, consultantNumber);
        }
    }
}
