/*
 * Declares the process step that creates or updates an EmploymentPeriod. Its attributes require a
 * data path list, the client, the employee and an EmploymentPeriod merged from local and remote
 * data, and declare an EmploymentPeriod as the output.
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
    [MandatoryInput(typeof(EmploymentPeriod), InputMode.MergeLocalWithRemote)]
    [Output(typeof(EmploymentPeriod))]
    [Framework.WorkItemModel.WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.CreateOrUpdateEmploymentPeriods")]
    public class CreateOrUpdateEmploymentPeriodsProcessStep : PwsRemoteProcessStep
    {
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
    }
}
