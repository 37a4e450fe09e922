/*
 * Declares a remote read of Account objects. It requires the DataPathList produced by
 * ReadProductivities and the Client in context, may receive Account objects already present, and
 * outputs Account objects through the inherited remote service key.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps
{
    /// <summary>
    /// Remote process step for reading Account objects.
    /// </summary>
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList))]
    [MandatoryInput(typeof(Client))]
    [MandatoryInput(typeof(Account), InputMode.Optional)]
    [Output(typeof(Account))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAccount")]
    public class ReadAccountProcessStep : PwsRemoteProcessStep
    {
        /// <summary>
        /// Gets the business subjects right
        /// </summary>
        public override string BusinessSubjectTypeRef
        {
            get
            {
                // Generic read subject, the same for all read steps.
                return "Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericRead";
            }
        }
    }
}
