/*
 * Binds a CreateWithId request on hr v1
 * clients/{client-id}/employees/{employee-id}/hourly-wages/{hourly-wage-id}, so the caller
 * supplies the new wage's id in the route instead of the route ending at the collection. It
 * declares HourlyWage as its result type and turns on writing an object of that type to the
 * response.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.CreateWithIdSingleOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that creates a single hourly wage resource with a given identifier.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.CreateWithId,
        "hr",
        "v1",
        "clients/{client-id}/employees/{employee-id}/hourly-wages/{hourly-wage-id}")]
    public sealed class CreateWithIdSingleHourlyWageOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(HourlyWage);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            // Last step name, yielded after the shared productivity prefix; the iterator finishes
            // after it.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateHourlyWages";
        }
    }
}
