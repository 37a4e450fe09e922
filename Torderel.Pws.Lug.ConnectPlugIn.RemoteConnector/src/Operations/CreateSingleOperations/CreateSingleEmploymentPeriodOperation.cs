/*
 * Binds a Create on hr v1 clients/{client-id}/employees/{employee-id}/employment-periods, a
 * collection route with no period id, to a single-resource operation. It declares EmploymentPeriod
 * as its result type, writes that object to the response, and yields four step names whose order
 * is fixed by the order of these yield statements.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.CreateSingleOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that creates a single employment period resource.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.Create,
        "hr",
        "v1",
        "clients/{client-id}/employees/{employee-id}/employment-periods")]
    public sealed class CreateSingleEmploymentPeriodOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(EmploymentPeriod);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            // Resource step for employment periods, yielded last after the shared productivity
            // steps; the sequence ends here.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateEmploymentPeriods";
        }
    }
}
