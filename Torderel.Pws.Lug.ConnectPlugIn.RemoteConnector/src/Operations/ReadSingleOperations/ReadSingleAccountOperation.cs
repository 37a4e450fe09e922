/*
 * This is the Read counterpart of UpdateSingleAccountOperation, with the same route
 * clients/{client-id}/employees/{employee-id}/account and the same result type Account, told apart
 * only by OperationMethod.Read.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.ReadSingleOperations
{
    /// <summary>
    /// Read operation for the Account.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.Read,
        "hr",
        "v1", 
        "clients/{client-id}/employees/{employee-id}/account")]
    public sealed class ReadSingleAccountOperation : SingleResourceOperation
    {
        /// <summary>
        /// see base class
        /// </summary>
        public override Type ExpectedResultType => typeof(Account);

        /// <summary>
        /// see base class
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            // The three leading steps are the same as in the update on this route, so reading and
            // updating an account differ only in the final step.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // The final step ReadAccount takes the place of CreateOrUpdateAccount from the update
            // chain.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAccount";
        }
    }
}
