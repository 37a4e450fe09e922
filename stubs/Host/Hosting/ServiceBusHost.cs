/*
 * The host stand-in's service bus: it finds the operations, process steps, resource objects,
 * plug-ins and remote services in the given assemblies, starts and stops the plug-ins, and runs one
 * request through the steps its operation names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Torderel.ConfigDB;
using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Message;
using Torderel.Connect.Contracts.Parameters;
using Torderel.Connect.Contracts.Parameters.KnownParameters;
using Torderel.Connect.Contracts.Rest;
using Torderel.Connect.Contracts.Rest.Operations;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Framework.Diagnostics;
using Torderel.Framework.PlugInModel;
using Torderel.Framework.RemoteServiceModel;
using Torderel.Framework.ServiceBus.Crosscut;
using Torderel.Framework.WorkItemModel;
using Torderel.Pws.Basis.IamHelper;

namespace Torderel.Framework.ServiceBus.Hosting
{
    public sealed class ServiceBusHost : IDisposable
    {
        private readonly List<(OperationContractAttribute Contract, Type Type)> operations = new List<(OperationContractAttribute, Type)>();
        private readonly Dictionary<string, Type> steps = new Dictionary<string, Type>();
        private readonly Dictionary<string, Type> resources = new Dictionary<string, Type>();
        private readonly Dictionary<string, Type> remoteServices = new Dictionary<string, Type>();
        private readonly List<Type> plugInTypes = new List<Type>();
        private readonly List<IPlugIn> plugIns = new List<IPlugIn>();

        public ServiceBusHost(HostSettings settings, IEnumerable<Assembly> assemblies)
        {
            RootWorkItem = new WorkItem();
            var configDB = new SettingsConfigDB(settings);
            RootWorkItem.Services.Add(RootWorkItem);
            RootWorkItem.Services.Add(settings);
            RootWorkItem.Services.Add<IConfigDBManager>(configDB);
            RootWorkItem.Services.Add<IPermissionService>(new SettingsPermissionService(settings));

            foreach (Type type in assemblies.Append(typeof(ServiceBusHost).Assembly).Distinct().SelectMany(a => a.GetTypes()).Where(t => t.IsClass && !t.IsAbstract))
            {
                if (type.GetCustomAttribute<OperationContractAttribute>() is OperationContractAttribute contract)
                    operations.Add((contract, type));
                if (type.GetCustomAttribute<WorkItemAttribute>() is WorkItemAttribute step)
                    steps.Add(step.Name, type);
                if (type.GetCustomAttribute<RestResourceObjectAttribute>() is RestResourceObjectAttribute resource)
                    resources.Add(resource.Area + "/" + resource.Version + "/" + resource.ResourceName, type);
                if (type.GetCustomAttribute<RemoteServiceAttribute>() is RemoteServiceAttribute remote && remote.Contract == typeof(ICrosscutService))
                    remoteServices.Add(remote.Key, type);
                if (typeof(IPlugIn).IsAssignableFrom(type))
                    plugInTypes.Add(type);
            }
        }

        public WorkItem RootWorkItem { get; }

        /// <summary>Creates each plug-in, injects its services and connects it.</summary>
        public void Start()
        {
            foreach (Type type in plugInTypes)
            {
                var plugIn = (IPlugIn)Activator.CreateInstance(type);
                RootWorkItem.Services.InjectInto(plugIn);
                plugIn.Connect();
                plugIns.Add(plugIn);
            }
        }

        public void Dispose()
        {
            for (int i = plugIns.Count - 1; i >= 0; i--)
                plugIns[i].Disconnect();
            plugIns.Clear();
        }

        internal ICrosscutService GetRemoteService(string key)
            => remoteServices.TryGetValue(key, out Type type) ? (ICrosscutService)Activator.CreateInstance(type) : null;

        /// <summary>
        /// Runs one request. method: GET, POST, PUT, PATCH or DELETE; path: area/version/route, e.g.
        /// hr/v1/clients/{guid}/employees; referenceDate (yyyy-MM-dd) and body (JSON) may be null.
        /// </summary>
        public Reply Send(string method, string path, string referenceDate, string body)
        {
            var request = new ServiceRequest();
            string[] segments = path.Trim('/').Split('/');
            (OperationContractAttribute contract, Type operationType) = operations.FirstOrDefault(o => Matches(o.Contract, method, segments));
            if (contract == null)
                return Stop(request, HostMessages.NoOperation(method, path));

            // The route's objects, each the Parent of the next; a placeholder after a resource name is its Id.
            ServiceBusObject context = null;
            var routeObjects = new List<ServiceBusObject>();
            string[] template = contract.Route.Split('/');
            for (int i = 0; i < template.Length; i++)
            {
                if (!resources.TryGetValue(contract.Area + "/" + contract.Version + "/" + template[i], out Type resource))
                    throw new InvalidOperationException("No loaded assembly holds the resource object " + template[i] + ".");
                var item = (ServiceBusObject)Activator.CreateInstance(resource);
                item.Parent = context;
                if (i + 1 < template.Length && template[i + 1].StartsWith("{"))
                    item.Id = segments[2 + ++i];
                routeObjects.Add(context = item);
            }

            PropertiesToWrite propertiesToWrite = null;
            ServiceBusObject bodyObject = null;
            if (body != null)
            {
                List<string> names;
                try
                {
                    bodyObject = (ServiceBusObject)ResourceJson.ReadBody(body, context.GetType(), out names);
                }
                catch (Exception exception) when (exception is JsonException || exception is InvalidOperationException)
                {
                    return Stop(request, HostMessages.InvalidBody(exception.Message));
                }
                propertiesToWrite = new PropertiesToWrite(names);
                bodyObject.Id = string.IsNullOrEmpty(bodyObject.Id) ? context.Id : bodyObject.Id;
                bodyObject.Parent = context.Parent;
                bodyObject.Sent = names;
                // The body, hung into the route's chain, is the written object and the operation's context.
                routeObjects[routeObjects.Count - 1] = context = bodyObject;
            }

            var customParameters = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(referenceDate))
                customParameters["reference-date"] = referenceDate;
            var parameter = new Parameter(ToRequestMode(contract.Method), customParameters, propertiesToWrite);
            var repository = new Repository();
            repository.Store(parameter);
            repository.Store(new TorderelConnectOperation(context));
            // Every route object, with or without an Id: the plug-in looks for the Client even on hr/v1/clients.
            foreach (ServiceBusObject item in routeObjects)
                repository.Store(item);

            var operation = (ResourceOperation)Activator.CreateInstance(operationType);
            RunSteps(operation.GetProcessStepNames(), repository, request);

            var reply = new Reply(request);
            if (!request.IsStopped && operation.ExpectedResultType != null
                && (parameter.RequestMode == RequestMode.Read || operation.ShouldWriteObjectOfExpectedTypeToResponse)
                && repository.TryGetContent(operation.ExpectedResultType, out IEnumerable<BusinessObject> results))
                reply.Objects.AddRange(results);
            return reply;
        }

        private void RunSteps(IEnumerable<string> names, Repository repository, ServiceRequest request)
        {
            var ticket = new Acknowledgement();
            var done = new List<BaseProcessStep>();
            foreach (string name in names)
            {
                if (!steps.TryGetValue(name, out Type type))
                {
                    request.Stop(HostMessages.UnknownStep(name));
                    return;
                }

                var step = (BaseProcessStep)Activator.CreateInstance(type);
                RootWorkItem.Services.InjectInto(step);
                step.Bind(this, repository, request);
                done.Insert(0, step);
                try
                {
                    step.Execute(ticket);
                }
                catch (Exception exception)
                {
                    Tracer.Error("ServiceBus", exception.ToString());
                    request.Stop(HostMessages.StepFailed(name, exception));
                    done.ForEach(s => s.Rollback(ticket));
                    return;
                }
                if (request.IsStopped)
                    return;
            }
        }

        private static Reply Stop(ServiceRequest request, ProcessMessage message)
        {
            request.Stop(message);
            return new Reply(request);
        }

        private static bool Matches(OperationContractAttribute contract, string method, string[] segments)
        {
            string[] template = contract.Route.Split('/');
            return string.Equals(ToVerb(contract.Method), method, StringComparison.OrdinalIgnoreCase)
                && segments.Length == template.Length + 2 && segments[0] == contract.Area && segments[1] == contract.Version
                && template.Select((t, i) => t.StartsWith("{") ? segments[i + 2].Length > 0 : t == segments[i + 2]).All(m => m);
        }

        private static string ToVerb(OperationMethod method) => method switch
        {
            OperationMethod.Get or OperationMethod.Read => "GET",
            OperationMethod.Create or OperationMethod.CreateWithId => "POST",
            OperationMethod.Update => "PUT",
            OperationMethod.Patch => "PATCH",
            _ => "DELETE"
        };

        /// <summary>
        /// A create with the id in the route is a Create too. The plug-in knows no Patch: it is
        /// CreateNew, which the plug-in writes as an update without the completeness check of a
        /// full Update (a patch sends only what it changes).
        /// </summary>
        private static RequestMode ToRequestMode(OperationMethod method) => method switch
        {
            OperationMethod.Get or OperationMethod.Read => RequestMode.Read,
            OperationMethod.Create or OperationMethod.CreateWithId => RequestMode.Create,
            OperationMethod.Update => RequestMode.Update,
            OperationMethod.Patch => RequestMode.CreateNew,
            _ => RequestMode.Delete
        };
    }
}
