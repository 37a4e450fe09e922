/*
 * Declares a remote read of CalendarRecord objects. It requires the DataPathList and the Client in
 * context, accepts existing CalendarRecord objects only optionally, and outputs CalendarRecord
 * objects through the remote service key inherited from PwsRemoteProcessStep.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps
{
    /// <summary>
    /// Remote process step for reading CalendarRecord objects.
    /// </summary>
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList))]
    [MandatoryInput(typeof(Client))]
    [MandatoryInput(typeof(CalendarRecord), InputMode.Optional)]
    [Output(typeof(CalendarRecord))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadCalendarRecords")]
    public class ReadCalendarRecordsProcessStep : PwsRemoteProcessStep
    {
        /// <summary>
        /// Gets the business subjects right
        /// </summary>
        public override string BusinessSubjectTypeRef
        {
            get
            {
                // Generic read subject, the same for all read steps.
                return "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";
            }
        }
    }
}
