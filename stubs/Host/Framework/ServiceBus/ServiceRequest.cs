/*
 * Stand-in for the service bus's current request (the type of CurrentRequest): a step or business
 * subject stops it, and marks it erroneous for an exception; the host runs no step after a stop.
 */
using System;

namespace Torderel.Framework.ServiceBus
{
    public sealed class ServiceRequest
    {
        public bool IsStopped { get; private set; }

        public string StopReason { get; private set; }

        public Exception Error { get; private set; }

        public void SetStopped(string reason)
        {
            IsStopped = true;
            StopReason = reason;
        }

        public void SetErroneous(Exception exception)
        {
            Error = exception;
        }
    }
}
