/*
 * Ties a GET on hr v1 clients/{client-id}/employees to a list operation whose declared result type
 * is the single item type Employee. The step sequence comes from an iterator, so each enumeration
 * yields the same four names starting from the first.
 */
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using System;
using System.Collections.Generic;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.ReadListOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that reads a list of <see cref="Employee"/>s.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Get, "hr", "v1", "clients/{client-id}/employees")]
    public sealed class ReadEmployeeListOperation : ListResourceOperation
    {
        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(Employee);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            // Names are plain strings, so the compiler does not check that a type with this name
            // exists.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadEmployees";
        }
    }
}
