/*
 * Handles an Update of one calendar record, identified by {calendar-record-id} under a client at
 * clients/{client-id}/calendar-records/{calendar-record-id}. Unlike the employee resources, no
 * employee id appears in this route. The result type is CalendarRecord, and the response flag is
 * overridden to true.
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
    /// Update operation for the CalendarRecord.
    /// </summary>
    [CLSCompliant(false)]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0#", Justification = "Design time attribute.")]
    [SuppressMessage("Design", "CA1062:Validate arguments of public methods", MessageId = "type", Justification = "Design time attribute.")]
    [OperationContract(
        OperationMethod.Update,
        "hr",
        "v1", 
        "clients/{client-id}/calendar-records/{calendar-record-id}")]
    public sealed class UpdateSingleCalendarRecordOperation : SingleResourceOperation
    {
        /// <summary>
        /// see base class
        /// </summary>
        public override bool ShouldWriteObjectOfExpectedTypeToResponse => true;

        /// <summary>
        /// see base class
        /// </summary>
        public override Type ExpectedResultType => typeof(CalendarRecord);

        /// <summary>
        /// see base class
        /// </summary>
        public override IEnumerable<string> GetProcessStepNames()
        {
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.SetInitialProductivityFromGuid";
            yield return "Torderel.Arbeitsplatz.IEO.ServiceBus.LueClient.ProductivityStep";
            // ReadProductivities comes before the write step even on an update, so the reading
            // step has run by the time the calendar record step is reached.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadProductivities";
            // The step name is plural, CreateOrUpdateCalendarRecords, although the operation
            // updates a single record; use the string as it stands.
            yield return "Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateCalendarRecords";
        }
    }
}
