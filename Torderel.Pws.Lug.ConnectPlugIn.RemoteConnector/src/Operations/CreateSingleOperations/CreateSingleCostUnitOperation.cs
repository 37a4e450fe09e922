/*
 * Binds a CreateWithId on hr v1 clients/{client-id}/cost-units/{cost-unit-id}, where the new cost
 * unit's id is part of the route. It declares CostUnit as its result type, asks for that object to
 * be written to the response, and lazily yields four step names in a fixed order.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.CreateSingleOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that creates a single cost unit resource.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.CreateWithId, "hr", "v1", "clients/{client-id}/cost-units/{cost-unit-id}")]
    public sealed class CreateSingleCostUnitOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(CostUnit);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            // Only this last name is specific to cost units; the three before it are identical
            // across all operations here.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateCostUnits";
        }
    }
}
