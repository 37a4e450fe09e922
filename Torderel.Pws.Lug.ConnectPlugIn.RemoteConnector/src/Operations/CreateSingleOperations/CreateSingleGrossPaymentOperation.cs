/*
 * Declares a Create on hr v1 clients/{client-id}/employees/{employee-id}/gross-payments; the route
 * stops at the collection, so it carries no gross-payment id. GrossPayment is the declared result
 * type and is written to the response. The step names are the shared three-step productivity
 * prefix followed by the gross-payment create-or-update step.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.CreateSingleOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that creates a single gross payment resource.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.Create,
        "hr",
        "v1",
        "clients/{client-id}/employees/{employee-id}/gross-payments")]
    public sealed class CreateSingleGrossPaymentOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(GrossPayment);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            // Opening name of the prefix; the two after it complete the sequence shared with every
            // other operation here.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateGrossPayments";
        }
    }
}
