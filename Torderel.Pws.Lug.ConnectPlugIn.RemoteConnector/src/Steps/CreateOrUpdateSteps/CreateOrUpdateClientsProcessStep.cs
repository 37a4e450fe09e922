/*
 * Declares the process step that creates or updates a Client. Its attributes require a data path
 * list and a Client merged from local and remote data, and declare a Client as the output.
 */
using System;

using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps
{
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList))]
    [MandatoryInput(typeof(Client), InputMode.MergeLocalWithRemote)]
    [Output(typeof(Client))]
    [Framework.WorkItemModel.WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateClients")]
    public class CreateOrUpdateClientsProcessStep : PwsRemoteProcessStep
    {
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
    }
}
