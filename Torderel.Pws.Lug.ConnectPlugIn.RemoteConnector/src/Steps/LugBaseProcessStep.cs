/*
 * Shared base for the plug-in's local steps, giving them one way to report a failure. The message
 * is marked as an error and added to the current request's operation result, and then the request
 * is stopped with the message's description.
 */
using System;
using Torderel.Connect.Contracts.Extensions;
using Torderel.Connect.Contracts.Message;
using Torderel.Framework.ServiceBus;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps
{
    /// <summary>
    /// Base class for every LuG process step.
    /// </summary>
    [CLSCompliant(false)]
    public abstract class LugBaseProcessStep : BaseProcessStep
    {
        /// <summary>
        /// Handles errors in a consistent way throughout the plugin.
        /// A plugin Fault (DVPFault) cannot be thrown as result of WI, as the sender of WI expects plain WI responses.
        /// </summary>
        /// <param name="processMessage">Process message to be reported to UI.</param>
        protected void HandleError(ProcessMessage processMessage)
        {
            // A null message does nothing, so the request keeps running.
            if (processMessage != null)
            {
                // add error message for UI
                processMessage.Severity = Severity.Error;
                CurrentRequest.GetTorderelConnectOperationResult().ProcessMessages.Add(processMessage);
                CurrentRequest.SetStopped(processMessage.Description);
            }
        }
    }
}
