/*
 * Declares the process step that creates or updates an Address. Its attributes require a data path
 * list, the client, the employee and an Address merged from local and remote data, and declare an
 * Address as the output.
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
    [MandatoryInput(typeof(Address), InputMode.MergeLocalWithRemote)]
    [Output(typeof(Address))]
    [Framework.WorkItemModel.WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateAddress")]
    public class CreateOrUpdateAddressProcessStep : PwsRemoteProcessStep
    {
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWrite";
    }
}
