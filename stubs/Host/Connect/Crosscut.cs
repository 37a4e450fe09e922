/*
 * Stand-in for the connect contracts' crosscut side: the operation result a request collects its
 * messages in, the base of business subjects, and the remote crosscut service that runs them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torderel.Connect.Contracts.Extensions;
using Torderel.Connect.Contracts.Message;
using Torderel.Connect.Contracts.ServiceBus.Crosscut;
using Torderel.Framework.ServiceBus;
using Torderel.Framework.ServiceBus.Crosscut;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.ServiceBus.Hosting;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Connect.Contracts.ServiceBus.Crosscut
{
    public sealed class TorderelConnectOperationResult
    {
        public List<ProcessMessage> ProcessMessages { get; } = new List<ProcessMessage>();
    }

    public abstract class TorderelConnectBusinessSubject
    {
        protected IRepository Repository { get; private set; }

        protected ServiceRequest CurrentRequest { get; private set; }

        protected TorderelConnectOperationResult TorderelConnectOperationResult => CurrentRequest.GetTorderelConnectOperationResult();

        internal void Bind(IRepository repository, ServiceRequest request)
        {
            Repository = repository;
            CurrentRequest = request;
        }

        public abstract void Execute();

        public abstract void Rollback();
    }
}

namespace Torderel.Connect.Contracts.ServiceBus
{
    /// <summary>
    /// Runs, in this process, the business subject whose [BusinessSubject] name is asked for; the
    /// subjects are looked up in the assembly of the concrete service.
    /// </summary>
    public class RemoteCrosscutServiceBase : ICrosscutService
    {
        public void ExecuteBusinessSubject(string businessSubjectTypeRef, IRepository repository, ServiceRequest request, ServiceCollection services)
        {
            Type subjectType = GetType().Assembly.GetTypes().FirstOrDefault(t => !t.IsAbstract
                && t.GetCustomAttribute<BusinessSubjectAttribute>(false)?.Name == businessSubjectTypeRef);
            if (subjectType == null)
            {
                request.Stop(HostMessages.UnknownBusinessSubject(businessSubjectTypeRef));
                return;
            }

            var subject = (TorderelConnectBusinessSubject)Activator.CreateInstance(subjectType);
            services.InjectInto(subject);
            subject.Bind(repository, request);
            try
            {
                subject.Execute();
            }
            catch (Exception)
            {
                subject.Rollback();
                throw;
            }
            if (request.IsStopped)
                subject.Rollback();
        }
    }
}
