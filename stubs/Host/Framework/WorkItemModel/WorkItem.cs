/*
 * Stand-in for the host's root work item: a container of services by type.
 */
using System;
using System.Collections.Generic;

namespace Torderel.Framework.WorkItemModel
{
    public class WorkItem
    {
        private readonly WorkItem parent;

        public WorkItem(WorkItem parent = null)
        {
            this.parent = parent;
            Services = new ServiceCollection();
        }

        public WorkItem RootWorkItem => parent == null ? this : parent.RootWorkItem;

        public ServiceCollection Services { get; }
    }

    public class ServiceCollection
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public void Add<T>(T service) => services[typeof(T)] = service;

        public T Get<T>(bool ensureExists)
        {
            if (services.TryGetValue(typeof(T), out object service))
                return (T)service;
            if (ensureExists)
                throw new InvalidOperationException("Service " + typeof(T).FullName + " is not registered.");
            return default(T);
        }
    }
}
