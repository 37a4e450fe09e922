/*
 * Stand-in for the service bus's remote step execution: the crosscut service contract, the remote
 * process step that hands its inputs to the service registered under its key and takes its outputs
 * back, and the attributes that declare inputs, outputs and business subjects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torderel.Connect.Contracts.Parameters;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Framework.ServiceBus.Hosting;
using Torderel.Framework.WorkItemModel;

namespace Torderel.Framework.ServiceBus.Crosscut
{
    /// <summary>Runs the business subject named by its reference on the repository handed over.</summary>
    public interface ICrosscutService
    {
        void ExecuteBusinessSubject(string businessSubjectTypeRef, IRepository repository, ServiceRequest request, ServiceCollection services);
    }
}

namespace Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution
{
    public abstract class RemoteProcessStep : BaseProcessStep
    {
        public abstract string RemoteServiceKey { get; }

        public abstract string BusinessSubjectTypeRef { get; }

        protected override void ExecuteInternal(Acknowledgement ticket)
        {
            ICrosscutService service = Host.GetRemoteService(RemoteServiceKey);
            if (service == null)
            {
                CurrentRequest.Stop(HostMessages.NoRemoteService(RemoteServiceKey));
                return;
            }

            // The business subjects read the Parameter and the operation too, though no step declares them.
            var remote = new Repository();
            remote.Store(Repository.GetSingularContent<Parameter>());
            remote.Store(Repository.GetSingularContent<TorderelConnectOperation>());
            foreach (MandatoryInputAttribute input in GetType().GetCustomAttributes<MandatoryInputAttribute>())
            {
                if (!Repository.TryGetContent(input.Type, out IEnumerable<BusinessObject> objects) && input.Mode != InputMode.Optional)
                {
                    CurrentRequest.Stop(HostMessages.MissingInput(input.Type, GetType()));
                    return;
                }
                foreach (BusinessObject item in objects)
                    remote.Store(item);
            }

            service.ExecuteBusinessSubject(BusinessSubjectTypeRef, remote, CurrentRequest, Host.RootWorkItem.Services);
            if (CurrentRequest.IsStopped)
                return;

            foreach (OutputAttribute output in GetType().GetCustomAttributes<OutputAttribute>())
            {
                if (Repository.TryGetContent(output.Type, out IEnumerable<BusinessObject> local))
                    foreach (BusinessObject item in local.ToList())
                        Repository.Remove(item);
                if (remote.TryGetContent(output.Type, out IEnumerable<BusinessObject> results))
                    foreach (BusinessObject item in results)
                        Repository.Store(item);
            }
        }

        protected override void RollbackInternal(Acknowledgement ticket)
        {
        }
    }
}

namespace Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes
{
    public enum InputMode
    {
        Mandatory,
        Optional,
        MergeLocalWithRemote
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class MandatoryInputAttribute : Attribute
    {
        public MandatoryInputAttribute(Type type, InputMode mode = InputMode.Mandatory)
        {
            Type = type;
            Mode = mode;
        }

        public Type Type { get; }

        public InputMode Mode { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class OutputAttribute : Attribute
    {
        public OutputAttribute(Type type)
        {
            Type = type;
        }

        public Type Type { get; }
    }

    /// <summary>Names a business subject; remote steps refer to it by this name.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class BusinessSubjectAttribute : Attribute
    {
        public BusinessSubjectAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
