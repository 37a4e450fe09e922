/*
 * Turns the InitialProductivity stored by an earlier step into a DataPathList, reading each
 * target's directory from the configuration database. It also sets the number of the client in
 * context from the matching target. It stops the request with an error if that client's GUID is
 * malformed or matches no target. The InitialProductivity is removed from the repository as it is
 * consumed.
 */
using System;
using Torderel.ConfigDB;
using Torderel.Connect.Contracts.Message;
using Torderel.Framework.ServiceBus;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps
{
    /// <summary>
    /// Process Step for WorkItem ReadProductivities
    /// Determines the target productivities relevant for the current Connect context.
    /// </summary>
    [CLSCompliant(false)]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities")]
    public class ReadProductivities : LugBaseProcessStep
    {

        [ServiceDependency]
        public IConfigDBManager ConfigDbManager { get; set; }

        private IConfigDB ConfigDb
        {
            get { return ConfigDbManager?.ConfigDB; }
        }

        protected override void ExecuteInternal(Acknowledgement ticket)
        {
            Client client;
            Guid clientId = Guid.Empty;
            // No Client, or one with an empty Id, means no filter: every target is collected and
            // no number check is made.
            bool noClientsInContext = !Repository.TryGetSingularContent<Client>(out client) || string.IsNullOrEmpty(client.Id);
            if (!noClientsInContext && !Guid.TryParse(client.Id, out clientId))
            {
                HandleError(GeneralConstants.Messages.InvalidClientGuid(client.Id));
                return;
            }

            InitialProductivity initialProductivity = Repository.GetSingularContent<InitialProductivity>();
            Repository.Remove(initialProductivity);

            // The number is set again only from a target that matches the client's GUID.
            if (!noClientsInContext)
                client.Number = 0;
            DataPathListInternal dataPathCollector = new DataPathListInternal();
            foreach (var targetProd in initialProductivity.TargetProductivities)
            {
                // Targets whose directory lookup gives null or empty are dropped by the collector.
                // For example, targets on path A (resolved) and path B (not resolved) give a list
                // that holds only A.
                dataPathCollector.AddClient(targetProd.DataPathGuid, ReadDataPathFromConfigDb(targetProd.DataPathGuid), targetProd.ClientGuid, targetProd.ClientNumber, targetProd.ConsultantNumber);
                // If several targets share this client GUID, the last one's number wins.
                if (!noClientsInContext && targetProd.ClientGuid == clientId)
                    client.Number = targetProd.ClientNumber;
            }
            // A number that is still unset or zero means no target set a non-zero number for this client.
            if (!noClientsInContext && (client.Number ?? 0) == 0)
            {
                HandleError(GeneralConstants.Messages.ObjectNotFound(typeof(Client).Name, clientId.ToString()));
                return;
            }

            Repository.Store(dataPathCollector.GenerateDataPathList());
        }


        protected override void RollbackInternal(Acknowledgement ticket)
        {
        }
        private string ReadDataPathFromConfigDb(Guid dataPathGuid)
        {
            try
            {
                // A null ConfigDb, an unknown directory or a ConfigException all give null, so the
                // target is dropped and the step does not fail.
                return ConfigDb?.GetAvailableDirectory(dataPathGuid.ToString())?.Path;
            }
            catch (ConfigException)
            {
                return null;
            }
        }
    }
}
