/*
 * Reads an employee's address from clients/{client-id}/employees/{employee-id}/address as an
 * Address, as the Read twin of UpdateSingleAddressOperation. Because the route has no id of its
 * own, the client and employee ids alone select the record.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.ReadSingleOperations
{
    /// <summary>
    /// Read operation for the Address.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.Read,
        "hr",
        "v1", 
        "clients/{client-id}/employees/{employee-id}/address")]
    public sealed class ReadSingleAddressOperation : SingleResourceOperation
    {
        /// <summary>
        /// see base class
        /// </summary>
        public override Type ExpectedResultType => typeof(Address);

        /// <summary>
        /// see base class
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            // This entry point of the chain is shared with every other operation here.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // ReadAddress is the only step specific to this operation; every name before it is the
            // common prefix.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAddress";
        }
    }
}
