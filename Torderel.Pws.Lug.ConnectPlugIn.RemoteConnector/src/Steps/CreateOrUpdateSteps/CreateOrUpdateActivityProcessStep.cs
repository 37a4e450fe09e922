/*
 * Declares the process step that creates or updates an Activity. Its attributes require a data path
 * list, the client, the employee and an Activity merged from local and remote data, and declare an
 * Activity as the output.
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
    [MandatoryInput(typeof(Activity), InputMode.MergeLocalWithRemote)]
    [Output(typeof(Activity))]
    [Framework.WorkItemModel.WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateActivity")]
    public class CreateOrUpdateActivityProcessStep : PwsRemoteProcessStep
    {
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
    }
}
