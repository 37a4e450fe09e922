/*
 * Binds a DELETE on hr v1 clients/{client-id}/calendar-records/{calendar-record-id} to a
 * single-resource operation. ExpectedResultType is null, so no result type is declared. Unlike the
 * create operations, it does not override ShouldWriteObjectOfExpectedTypeToResponse.
 */
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.DeleteSingleOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that deletes a single calendar record resource.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.Delete,
        "hr",
        "v1",
        "clients/{client-id}/calendar-records/{calendar-record-id}")]
    public sealed class DeleteSingleCalendarRecordOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType => null;

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            // Only this last name differs from the list and create operations; the first three are
            // the same productivity steps.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteCalendarRecord";
        }
    }
}
