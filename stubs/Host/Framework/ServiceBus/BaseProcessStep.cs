/*
 * Stand-in for the service bus's local process step: the host binds it to the request's repository
 * and request, then runs it (and rolls it back when the chain fails).
 */
using Torderel.Framework.ServiceBus.Hosting;

namespace Torderel.Framework.ServiceBus
{
    public abstract class BaseProcessStep
    {
        protected IRepository Repository { get; private set; }

        protected ServiceRequest CurrentRequest { get; private set; }

        internal ServiceBusHost Host { get; private set; }

        internal void Bind(ServiceBusHost host, IRepository repository, ServiceRequest request)
        {
            Host = host;
            Repository = repository;
            CurrentRequest = request;
        }

        internal void Execute(Acknowledgement ticket) => ExecuteInternal(ticket);

        internal void Rollback(Acknowledgement ticket) => RollbackInternal(ticket);

        protected abstract void ExecuteInternal(Acknowledgement ticket);

        protected abstract void RollbackInternal(Acknowledgement ticket);
    }
}
