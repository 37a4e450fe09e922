/*
 * Maps a GET on the hr v1 route clients/{client-id}/employee-groups to a list operation and
 * declares EmployeeGroup as its result type, which names the item type rather than a collection.
 * GetProcessStepNames yields four fully qualified step type names in a fixed order.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.ReadListOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that reads a list of <see cref="EmployeeGroup"/>s.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v1", "clients/{client-id}/employee-groups")]
    public sealed class ReadEmployeeGroupListOperation : ListResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(EmployeeGroup);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // The first three names recur, in this order, in every operation in this set; only the
            // fourth one changes.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadEmployeeGroups";
        }
    }
}
