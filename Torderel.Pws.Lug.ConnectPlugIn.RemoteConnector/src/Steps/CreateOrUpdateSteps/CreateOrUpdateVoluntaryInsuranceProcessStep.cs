/*
 * Declares the process step that creates or updates a voluntary insurance. Its attributes require
 * a data path list, the client, the employee and a voluntary insurance merged from local and
 * remote data, and they declare a voluntary insurance as the output. The class overrides only the
 * business subject reference and takes everything else from PwsRemoteProcessStep.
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
    [MandatoryInput(typeof(VoluntaryInsurance), InputMode.MergeLocalWithRemote)]
    [Output(typeof(VoluntaryInsurance))]
    [Framework.WorkItemModel.WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.CreateOrUpdateSteps.CreateOrUpdateVoluntaryInsurance")]
    public class CreateOrUpdateVoluntaryInsuranceProcessStep : PwsRemoteProcessStep
    {
        public override string BusinessSubjectTypeRef => "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericWriteAllowCreate";
    }
}
