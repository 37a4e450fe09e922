/*
 * This is the Read counterpart of UpdateSingleActivityOperation on the same route,
 * clients/{client-id}/employees/{employee-id}/activity, returning an Activity. It leaves the
 * response flag at the base class value and supplies only the result type and step names.
 */
using System;
using System.Collections.Generic;

using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.ReadSingleOperations
{
    /// <summary>
    /// Read operation for the Activity.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(
        OperationMethod.Read,
        "hr",
        "v1", 
        "clients/{client-id}/employees/{employee-id}/activity")]
    public sealed class ReadSingleActivityOperation : SingleResourceOperation
    {
        /// <summary>
        /// see base class
        /// </summary>
        public override Type ExpectedResultType => typeof(Activity);

        /// <summary>
        /// see base class
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // ReadActivity replaces CreateOrUpdateActivity as the final step; the three steps
            // before it match the update chain exactly.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadActivity";
        }
    }
}
