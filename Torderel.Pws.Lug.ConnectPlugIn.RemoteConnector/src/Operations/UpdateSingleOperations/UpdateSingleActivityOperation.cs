/*
 * Binds an Update on an employee's single activity,
 * clients/{client-id}/employees/{employee-id}/activity, to the Activity type. It overrides the
 * response flag to true. The step chain is yielded lazily, so the names are produced only when the
 * caller enumerates the iterator.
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
    /// Update operation for the Activity.
    /// </summary>
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0#", Justification = "Design time attribute.")]
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods", MessageId = "type", Justification = "Design time attribute.")]
    [OperationContract(
        OperationMethod.Update,
        "hr",
        "v1", 
        "clients/{client-id}/employees/{employee-id}/activity")]
    public sealed class UpdateSingleActivityOperation : SingleResourceOperation
    {
        /// <summary>
        /// see base class
        /// </summary>
        public override bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        /// <summary>
        /// see base class
        /// </summary>
        public override Type ExpectedResultType => typeof(Activity);

        /// <summary>
        /// see base class
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            // This second name lies under the Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient
            // namespace rather than the plug-in's own, yet it sits between two of the plug-in's
            // steps.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // Only this last name ties the chain to Activity; the three steps before it are shared
            // with every sibling operation.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateActivity";
        }
    }
}
