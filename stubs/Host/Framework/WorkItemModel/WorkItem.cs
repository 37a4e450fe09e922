/*
 * Stand-in for the host's root work item: a container of services by type, and the attribute that
 * names a process step.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Torderel.Framework.ServiceModel;

namespace Torderel.Framework.WorkItemModel
{
    public class WorkItem
    {
        /// <summary>The host holds a single work item, the root.</summary>
        public WorkItem RootWorkItem => this;

        public ServiceCollection Services { get; } = new ServiceCollection();
    }

    public class ServiceCollection
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public void Add<T>(T service) => services[typeof(T)] = service;

        public T Get<T>(bool ensureExists) => (T)Get(typeof(T), ensureExists);

        public object Get(Type type, bool ensureExists)
        {
            if (services.TryGetValue(type, out object service))
                return service;
            if (ensureExists)
                throw new InvalidOperationException("Service " + type.FullName + " is not registered.");
            return null;
        }

        /// <summary>Sets every [ServiceDependency] property of the target whose type is registered.</summary>
        public void InjectInto(object target)
        {
            foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                object service;
                if (property.CanWrite && property.IsDefined(typeof(ServiceDependencyAttribute), true)
                    && (service = Get(property.PropertyType, false)) != null)
                    property.SetValue(target, service);
            }
        }
    }

    /// <summary>Names a process step; operations list the steps they run by these names.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class WorkItemAttribute : Attribute
    {
        public WorkItemAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
