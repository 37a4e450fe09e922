/*
 * Declares the process step that creates or updates a CalendarRecord. Its attributes require a data
 * path list, the client and a CalendarRecord merged from local and remote data, and declare a
 * CalendarRecord as the output.
 */
using System;

using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps
{
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList))]
    [MandatoryInput(typeof(Client))]
    [MandatoryInput(typeof(CalendarRecord), InputMode.MergeLocalWithRemote)]
    [Output(typeof(CalendarRecord))]
    [Framework.WorkItemModel.WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateCalendarRecords")]
    public class CreateOrUpdateCalendarRecordsProcessStep : PwsRemoteProcessStep
    {
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
    }
}
