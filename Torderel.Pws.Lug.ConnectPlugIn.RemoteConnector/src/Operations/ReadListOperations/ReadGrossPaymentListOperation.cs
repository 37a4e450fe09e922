/*
 * Maps a GET on hr v1 clients/{client-id}/employees/{employee-id}/gross-payments to a list
 * operation returning GrossPayment items. GetProcessStepNames yields four step type names whose
 * position in the sequence is the only ordering they carry, so reordering these lines reorders the
 * steps.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.ReadListOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that reads a list of <see cref="GrossPayment"/>s.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v1", "clients/{client-id}/employees/{employee-id}/gross-payments")]
    public sealed class ReadGrossPaymentListOperation : ListResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(GrossPayment);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            // The resource-specific name comes last, and the three names before it match every
            // other operation in this set.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadGrossPayments";
        }
    }
}
