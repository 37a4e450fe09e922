/*
 * Maps an Update on clients/{client-id}/employees/{employee-id}/account to an Account result. The
 * route has no id segment of its own, so the client and employee ids alone address the account.
 * The operation returns true from the response flag and hands over four step names in a fixed
 * order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.UpdateSingleOperations
{
    /// <summary>
    /// Update operation for the Account.
    /// </summary>
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0#", Justification = "Design time attribute.")]
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods", MessageId = "type", Justification = "Design time attribute.")]
    [OperationContract(
        OperationMethod.Update,
        "hr",
        "v1", 
        "clients/{client-id}/employees/{employee-id}/account")]
    public sealed class UpdateSingleAccountOperation : SingleResourceOperation
    {
        /// <summary>
        /// see base class
        /// </summary>
        public override bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        /// <summary>
        /// see base class
        /// </summary>
        public override Type ExpectedResultType => typeof(Account);

        /// <summary>
        /// see base class
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            // The first three names are the same in every read and update operation shown, so only
            // the last one differs from one resource to the next.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // This is the account-specific write step. Because it is a plain string, a misspelling
            // here is not caught at compile time.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateAccount";
        }
    }
}
