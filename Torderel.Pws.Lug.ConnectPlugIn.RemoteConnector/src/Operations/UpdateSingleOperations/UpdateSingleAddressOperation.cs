/*
 * Routes an Update of an employee's address, clients/{client-id}/employees/{employee-id}/address,
 * to an Address result. It returns true from the response flag, as every update operation here
 * does, while the read operations leave the base value in place. The step names are handed out in
 * the order written.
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
    /// Update operation for the Address.
    /// </summary>
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0#", Justification = "Design time attribute.")]
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods", MessageId = "type", Justification = "Design time attribute.")]
    [OperationContract(
        OperationMethod.Update,
        "hr",
        "v1", 
        "clients/{client-id}/employees/{employee-id}/address")]
    public sealed class UpdateSingleAddressOperation : SingleResourceOperation
    {
        /// <summary>
        /// see base class
        /// </summary>
        public override bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        /// <summary>
        /// see base class
        /// </summary>
        public override Type ExpectedResultType => typeof(Address);

        /// <summary>
        /// see base class
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            // Every operation shown opens its chain with this productivity setup step, before
            // anything specific to the resource.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // This is the address-specific step under CreateOrUpdateSteps. Being a plain string,
            // it is not checked by the compiler against any step class, so it has to be spelled
            // exactly.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateAddress";
        }
    }
}
