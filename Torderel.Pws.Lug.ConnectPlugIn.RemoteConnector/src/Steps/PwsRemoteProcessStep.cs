/*
 * Base for the remote read steps; every subclass is routed through one fixed remote service key.
 */
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution;
using System;

namespace Torderel.Pws.Lug.ConnectPlugIn.RemoteConnector.Steps
{
    [CLSCompliant(false)]
    public abstract class PwsRemoteProcessStep : RemoteProcessStep
    {
        /// <summary>
        /// Gets the remote service key
        /// </summary>
        public override string RemoteServiceKey
        {
            get
            {
                // Shared by every step derived from this class.
                return "TorderelPwsLugRemote";
            }
        }
    }
}
