/*
 * Stand-in for the service bus's current request (the type of CurrentRequest): a step or business
 * subject stops it, and marks it erroneous for an exception; the host runs no step after a stop.
 */
using System;
using Torderel.Connect.Contracts.Extensions;
using Torderel.Connect.Contracts.Message;

namespace Torderel.Framework.ServiceBus
{
    public sealed class ServiceRequest
    {
        public bool IsStopped { get; private set; }

        public string StopReason { get; private set; }

        public void SetStopped(string reason)
        {
            IsStopped = true;
            StopReason = reason;
        }

        /// <summary>Nothing in the stand-in reads the mark: the stop and its message carry the failure.</summary>
        public void SetErroneous(Exception exception)
        {
        }

        /// <summary>Stops the request with one of the host's own messages.</summary>
        internal void Stop(ProcessMessage message)
        {
            this.GetTorderelConnectOperationResult().ProcessMessages.Add(message);
            SetStopped(message.Description);
        }
    }
}
