/*
 * Declares a DELETE on hr v1
 * clients/{client-id}/employees/{employee-id}/vocational-trainings/{vocational-training-id} as a
 * single-resource operation. It returns null from ExpectedResultType, so no result type is
 * declared, and it yields four step names in a fixed order, the last of them in the DeleteSteps
 * namespace.
 */
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.DeleteSingleOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that deletes a single vocational training resource.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.Delete,
        "hr",
        "v1",
        "clients/{client-id}/employees/{employee-id}/vocational-trainings/{vocational-training-id}")]
    public sealed class DeleteSingleVocationalTrainingOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType => null;

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // Shared opening step name; the next two complete the prefix that every operation here
            // repeats before its own step.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.DeleteSteps.DeleteVocationalTraining";
        }
    }
}
