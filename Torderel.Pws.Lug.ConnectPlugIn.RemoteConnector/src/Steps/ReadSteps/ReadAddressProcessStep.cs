/*
 * Declares a remote read of Address objects. It requires the DataPathList and the Client, may
 * receive Address objects already present, and outputs Address objects through the remote service
 * key inherited from PwsRemoteProcessStep.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps
{
    /// <summary>
    /// Remote process step for reading Address objects.
    /// </summary>
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList))]
    [MandatoryInput(typeof(Client))]
    [MandatoryInput(typeof(Address), InputMode.Optional)]
    [Output(typeof(Address))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadAddress")]
    public class ReadAddressProcessStep : PwsRemoteProcessStep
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
