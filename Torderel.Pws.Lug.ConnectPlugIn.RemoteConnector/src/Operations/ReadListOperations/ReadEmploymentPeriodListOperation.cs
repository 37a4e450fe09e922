/*
 * Binds a GET on hr v1 clients/{client-id}/employees/{employee-id}/employment-periods to a list
 * operation, so the route carries both a client id and an employee id. Its result type is
 * EmploymentPeriod, and it yields the shared three-step prefix followed by one resource step.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.ReadListOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that reads a list of <see cref="EmploymentPeriod"/>s.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v1", "clients/{client-id}/employees/{employee-id}/employment-periods")]
    public sealed class ReadEmploymentPeriodListOperation : ListResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(EmploymentPeriod);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            // The one name outside the RemoteConnector namespace; in every operation here it sits
            // between the two RemoteConnector productivity steps.
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadEmploymentPeriods";
        }
    }
}
