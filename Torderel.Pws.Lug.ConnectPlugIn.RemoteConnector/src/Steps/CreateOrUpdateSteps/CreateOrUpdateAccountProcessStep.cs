/*
 * Declares the process step that creates or updates an Account. Its attributes require a data path
 * list, the client, the employee and an Account merged from local and remote data, and declare an
 * Account as the output.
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
    [MandatoryInput(typeof(Account), InputMode.MergeLocalWithRemote)]
    [Output(typeof(Account))]
    [Framework.WorkItemModel.WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateAccount")]
    public class CreateOrUpdateAccountProcessStep : PwsRemoteProcessStep
    {
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
    }
}
