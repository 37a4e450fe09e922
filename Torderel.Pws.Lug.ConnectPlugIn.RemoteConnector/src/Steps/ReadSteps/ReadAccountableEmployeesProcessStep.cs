/*
 * Declares a remote read of AccountableEmployee objects. It needs the DataPathList and the Client
 * in context, takes existing AccountableEmployee objects only as optional input, and yields
 * AccountableEmployee output through the remote service key inherited from PwsRemoteProcessStep.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps
{
    /// <summary>
    /// Remote process step for reading AccountableEmployee objects.
    /// </summary>
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList))]
    [MandatoryInput(typeof(Client))]
    [MandatoryInput(typeof(AccountableEmployee), InputMode.Optional)]
    [Output(typeof(AccountableEmployee))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAccountableEmployees")]
    public class ReadAccountableEmployeesProcessStep : PwsRemoteProcessStep
    {
        /// <summary>
        /// Gets the business subjects right
        /// </summary>
        public override string BusinessSubjectTypeRef
        {
            get
            {
                // The same generic read subject is used by every read step.
                return "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";
            }
        }
    }
}
