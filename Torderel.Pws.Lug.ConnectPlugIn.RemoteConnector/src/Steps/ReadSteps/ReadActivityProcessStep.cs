/*
 * Declares a remote read of Activity objects. Unlike most read steps, it also requires an Employee
 * besides the DataPathList and the Client. Existing Activity objects are optional input and
 * Activity objects are the output, carried out through the inherited remote service key.
 */
using System;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps
{
    /// <summary>
    /// Remote process step for reading activity objects.
    /// </summary>
    [CLSCompliant(false)]
    [MandatoryInput(typeof(DataPathList))]
    [MandatoryInput(typeof(Client))]
    [MandatoryInput(typeof(Employee))]
    [MandatoryInput(typeof(Activity), InputMode.Optional)]
    [Output(typeof(Activity))]
    [WorkItem("Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps.ReadSteps.ReadActivity")]
    public class ReadActivityProcessStep : PwsRemoteProcessStep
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
