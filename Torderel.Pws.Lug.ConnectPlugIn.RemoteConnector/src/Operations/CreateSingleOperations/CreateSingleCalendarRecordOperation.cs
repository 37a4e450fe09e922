/*
 * Binds a Create on hr v1 clients/{client-id}/calendar-records, a collection route without an item
 * id, to a single-resource operation. It declares CalendarRecord as its result type, sets
 * ShouldWriteObjectOfExpectedTypeToResponse to true, and yields the shared productivity step names
 * followed by a create-or-update step.
 */
using System;
using System.Collections.Generic;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Operations.CreateSingleOperations
{
    using Torderel.Connect.Contracts.Rest.Operations;
    using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;

    /// <summary>
    /// Represents an operation that creates a single calendar record resource.
    /// </summary>
    [CLSCompliant(false)]
    [OperationContract(OperationMethod.Create, "hr", "v1", "clients/{client-id}/calendar-records")]
    public sealed class CreateSingleCalendarRecordOperation : SingleResourceOperation
    {
        /// <inheritdoc />
        public override bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        /// <inheritdoc />
        public override Type ExpectedResultType => typeof(CalendarRecord);

        /// <inheritdoc />
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";

            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";

            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";

            // This name comes from the CreateOrUpdateSteps namespace; because it is a string
            // literal, renaming that step type does not update it.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateCalendarRecords";
        }
    }
}
