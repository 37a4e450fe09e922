/*
 * Reads one accountable employee of a client at
 * clients/{client-id}/accountable-employees/{accountable-employee-id} as an AccountableEmployee.
 * Unlike the update operations, it does not override the response flag and carries no CA1062
 * suppressions, so only the result type and step names are its own.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.ReadSingleOperations
{
    /// <summary>
    /// Read operation for the AccountableEmployee.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.Read,
        "hr",
        "v1", 
        "clients/{client-id}/accountable-employees/{accountable-employee-id}")]
    public sealed class ReadSingleAccountableEmployeeOperation : SingleResourceOperation
    {
        /// <summary>
        /// see base class
        /// </summary>
        public override Type ExpectedResultType => typeof(AccountableEmployee);

        /// <summary>
        /// see base class
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // The read step is plural, ReadAccountableEmployees, although this route returns a
            // single record.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAccountableEmployees";
        }
    }
}
