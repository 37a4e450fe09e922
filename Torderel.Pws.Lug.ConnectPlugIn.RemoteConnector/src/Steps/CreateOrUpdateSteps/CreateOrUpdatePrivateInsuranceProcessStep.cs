/*
 * Declares the process step that creates or updates a PrivateInsurance. Its attributes require a
 * data path list, the client, the employee and a PrivateInsurance merged from local and remote
 * data, and declare a PrivateInsurance as the output. It uses the write subject that may create the
 * month's entry.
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
    [MandatoryInput(typeof(PrivateInsurance), InputMode.MergeLocalWithRemote)]
    [Output(typeof(PrivateInsurance))]
    [Framework.WorkItemModel.WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdatePrivateInsurance")]
    public class CreateOrUpdatePrivateInsuranceProcessStep : PwsRemoteProcessStep
    {
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWriteAllowCreate";
    }
}
