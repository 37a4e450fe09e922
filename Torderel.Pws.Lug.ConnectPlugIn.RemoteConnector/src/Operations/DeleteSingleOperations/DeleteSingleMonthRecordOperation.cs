/*
 * Binds a DELETE on hr v1 clients/{client-id}/month-records/{month-record-id} to a single-resource
 * operation with a null result type. GetProcessStepNames yields the three shared productivity step
 * names and then the month-record delete step, as a lazy sequence that restarts on each
 * enumeration.
 */
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.DeleteSingleOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that deletes a single month record resource.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.Delete,
        "hr",
        "v1",
        "clients/{client-id}/month-records/{month-record-id}")]
    public sealed class DeleteSingleMonthRecordOperation : SingleResourceOperation
    {
        /// <summary>
        /// Gets the type of result returned by this instance.
        /// </summary>
        public override Type ExpectedResultType => null;

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            // This final name is the only resource-specific one; its route gives a client id and a
            // month-record id but no employee id.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteMonthRecord";
        }
    }
}
