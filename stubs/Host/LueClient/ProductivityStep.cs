/*
 * Stand-in for another product's process step that every operation runs second: it resolves the
 * InitialProductivity's targets (program number, client GUID) to data path GUID, client GUID,
 * client number and consultant number from the settings' client list. Guid.Empty stands for every
 * client of the program number.
 */
using System;
using System.Linq;
using Torderel.Framework.ServiceBus;
using Torderel.Framework.ServiceBus.Contracts;
using Torderel.Framework.ServiceBus.Hosting;
using Torderel.Framework.ServiceModel;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient
{
    [WorkItem("Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep")]
    public sealed class ProductivityStep : BaseProcessStep
    {
        [ServiceDependency]
        public HostSettings Settings { get; set; }

        protected override void ExecuteInternal(Acknowledgement ticket)
        {
            InitialProductivity productivity = Repository.GetSingularContent<InitialProductivity>();
            productivity.TargetProductivities = productivity.TargetProductivities
                .SelectMany(target => Settings.Clients
                    .Where(c => c.ProgramNumber == target.ProgramNumber && (target.ClientGuid == Guid.Empty || c.Guid == target.ClientGuid))
                    .Select(c => new TargetProductivity(target.ProgramNumber)
                    {
                        ClientGuid = c.Guid,
                        DataPathGuid = c.DataPath,
                        ClientNumber = c.Number,
                        ConsultantNumber = c.ConsultantNumber
                    }))
                .ToList();
        }

        protected override void RollbackInternal(Acknowledgement ticket)
        {
        }
    }
}
