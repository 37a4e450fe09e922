/*
 * Maps a DELETE on hr v1
 * clients/{client-id}/employees/{employee-id}/employment-periods/{employment-period-id}, so the
 * route carries the client, the employee and the period to remove. The result type is null, and
 * the four step names follow the same shared-prefix pattern as the other operations.
 */
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.DeleteSingleOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that deletes a single employment period resource.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.Delete,
        "hr",
        "v1",
        "clients/{client-id}/employees/{employee-id}/employment-periods/{employment-period-id}")]
    public sealed class DeleteSingleEmploymentPeriodOperation : SingleResourceOperation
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

            // This name sits in the DeleteSteps namespace and comes after the shared productivity
            // steps.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteEmploymentPeriod";
        }
    }
}
