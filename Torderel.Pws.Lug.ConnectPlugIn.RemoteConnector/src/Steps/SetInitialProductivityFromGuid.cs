/*
 * Seeds the flow with a single TargetProductivity that carries the installed payroll variant's
 * program number and the GUID of the client in context. The result is stored as the
 * InitialProductivity that ReadProductivities later turns into data paths.
 */
using System;
using System.Collections.Generic;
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
    /// Process Step for WorkItem SetInitialProductivityFromGuid
    /// </summary>
    [CLSCompliant(false)]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid")]
    public class SetInitialProductivityFromGuid : LugBaseProcessStep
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
            // Stays Guid.Empty when there is no Client or its Id is empty. Only a non-empty Id
            // that does not parse as a GUID stops the request.
            Guid clientId = Guid.Empty;
            if (Repository.TryGetSingularContent<Client>(out client))
            {
                if (!string.IsNullOrEmpty(client.Id))
                {
                    if (!Guid.TryParse(client.Id, out clientId))
                    {
                        HandleError(GeneralConstants.Messages.InvalidClientGuid(client.Id));
                        return;
                    }
                }
            }

            InitialProductivity initialProductivity = new InitialProductivity
            {
                TargetProductivities = new List<TargetProductivity>(new[]
                    {
                        new TargetProductivity(GetInstalledLugProgramNumber())
                        {
                            ClientGuid = clientId,
                        }
                    })
            };
            // Stored every time the client check passes; Rollback does nothing to remove it.
            Repository.Store(initialProductivity);
        }

        protected override void RollbackInternal(Acknowledgement ticket)
        {
        }

        private string GetInstalledLugProgramNumber()
        {
            // ConfigDb is used here without a null check, so the configuration service must be
            // injected. The method returns "304" when that component reports a successful install
            // and "301" otherwise.
            bool isLugVariantWithCdsActivated = ((IConfigProduct)ConfigDb.GetComponent("P0000041")).IsSuccessfullyInstalled();
            if (isLugVariantWithCdsActivated)
                return "304";
            else
                return "301";
        }
    }
}
