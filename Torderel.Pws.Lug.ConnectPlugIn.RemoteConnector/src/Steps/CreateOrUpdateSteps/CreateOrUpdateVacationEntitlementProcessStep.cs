/*
 * Declares the process step that creates or updates a VacationEntitlement. Its attributes require a
 * data path list, the client, the employee and a VacationEntitlement merged from local and remote
 * data, and declare a VacationEntitlement as the output. It uses the write subject that may create
 * the month's entry.
 */
using System;

using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps
{
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList))]
    [MandatoryInput(typeof(Client))]
    [MandatoryInput(typeof(Employee))]
    [MandatoryInput(typeof(VacationEntitlement), InputMode.MergeLocalWithRemote)]
    [Output(typeof(VacationEntitlement))]
    [Framework.WorkItemModel.WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateVacationEntitlement")]
    public class CreateOrUpdateVacationEntitlementProcessStep : PwsRemoteProcessStep
    {
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWriteAllowCreate";
    }
}
