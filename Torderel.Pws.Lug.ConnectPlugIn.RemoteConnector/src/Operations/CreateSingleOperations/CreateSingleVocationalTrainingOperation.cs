/*
 * Binds a Create on hr v1 clients/{client-id}/employees/{employee-id}/vocational-trainings, a
 * collection route without a training id, to a single-resource operation. It declares
 * VocationalTraining as its result type, has that object written to the response, and yields the
 * shared productivity step names before its own step, in a fixed order.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.CreateSingleOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that creates a single vocational training resource.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.Create,
        "hr",
        "v1",
        "clients/{client-id}/employees/{employee-id}/vocational-trainings")]
    public sealed class CreateSingleVocationalTrainingOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(VocationalTraining);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            // Last name, and the only one specific to vocational trainings; as a string literal,
            // it is not checked against the step type by the compiler.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateVocationalTrainings";
        }
    }
}
