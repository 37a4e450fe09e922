/*
 * Updates the client itself at clients/{client-id}, the shortest route in the set, with Client as
 * the expected result and the response flag set to true. The steps are yielded in a fixed order
 * that mirrors the other update operations, with only the last name chosen for clients.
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
    /// Update operation for the Client.
    /// </summary>
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0#", Justification = "Design time attribute.")]
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods", MessageId = "type", Justification = "Design time attribute.")]
    [OperationContract(
        OperationMethod.Update,
        "hr",
        "v1",
        "clients/{client-id}")]
    public sealed class UpdateSingleClientOperation : SingleResourceOperation
    {
        /// <summary>
        /// see base class
        /// </summary>
        public override bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        /// <summary>
        /// see base class
        /// </summary>
        public override Type ExpectedResultType => typeof(Client);

        /// <summary>
        /// see base class
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            // The opening three names are identical to those of the read operations. A change to
            // this prefix would have to be repeated in every operation class, since each one holds
            // its own literal copy.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // The plural CreateOrUpdateClients is the step name, even though the route addresses
            // one client.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateClients";
        }
    }
}
