/*
 * Binds a GET on hr v1 clients/{client-id}/employees/{employee-id}/hourly-wages to a list
 * operation with HourlyWage as its result type. Like the other operations here, it holds no state
 * and only declares a route, a result type and ordered step names.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.ReadListOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that reads a list of <see cref="HourlyWage"/>s.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v1", "clients/{client-id}/employees/{employee-id}/hourly-wages")]
    public sealed class ReadHourlyWageListOperation : ListResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(HourlyWage);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            // This final name is the only one tied to hourly wages; the iterator ends after it,
            // giving a sequence of exactly four names.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadHourlyWages";
        }
    }
}
