/*
 * Stand-in for the connect contracts' operations: the bases of the REST operations, which name the
 * result type and the process steps to run, and the operation object whose Context is the route's
 * object chain.
 */
using System;
using System.Collections.Generic;
using Torderel.Framework.ServiceBus;

namespace Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations
{
    public abstract class ResourceOperation
    {
        public abstract Type ExpectedResultType { get; }

        public virtual bool ShouldWriteObjectOfExpectedTypeToResponse => false;

        public abstract IEnumerable<string> GetProcessStepNames();
    }

    public abstract class SingleResourceOperation : ResourceOperation
    {
    }

    public abstract class ListResourceOperation : ResourceOperation
    {
    }

    public sealed class TorderelConnectOperation : BusinessObject
    {
        public TorderelConnectOperation(ServiceBusObject context)
        {
            Context = context;
        }

        /// <summary>The addressed resource object; its Parent chain runs up the route (e.g. Address, Employee, Client).</summary>
        public ServiceBusObject Context { get; }
    }
}
