/*
 * Maps a CreateWithId on hr v1 clients/{client-id}, so the id of the client being created comes
 * from the route. Client is the declared result type and is written to the response. The step
 * sequence ends with the client create-or-update step.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.CreateSingleOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that creates a single client resource.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.CreateWithId, "hr", "v1", "clients/{client-id}")]
    public sealed class CreateSingleClientOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(Client);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            // This name follows the three shared productivity step names that open every operation
            // here.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateClients";
        }
    }
}
