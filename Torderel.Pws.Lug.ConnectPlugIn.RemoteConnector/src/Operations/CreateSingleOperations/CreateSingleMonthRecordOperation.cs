/*
 * Binds a Create on hr v1 clients/{client-id}/month-records, which needs only a client id, to a
 * single-resource operation returning MonthRecord. ShouldWriteObjectOfExpectedTypeToResponse is
 * true, and GetProcessStepNames yields four step type names as a lazy sequence that restarts on
 * every enumeration.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.CreateSingleOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that creates a single month record resource.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Create, "hr", "v1", "clients/{client-id}/month-records")]
    public sealed class CreateSingleMonthRecordOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(MonthRecord);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            // The only name here taken from the Torderel.Arbeitsplatz namespace.
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            // Month-record step from the CreateOrUpdateSteps namespace, yielded after the three
            // shared productivity names.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateMonthRecords";
        }
    }
}
