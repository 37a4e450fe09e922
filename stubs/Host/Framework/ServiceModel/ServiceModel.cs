/*
 * Stand-in for the host's service model: property injection of services, and the exception a task
 * throws when it cannot run.
 */
using System;

namespace Torderel.Framework.ServiceModel
{
    /// <summary>Marks a property the host sets from its registered services before it calls in.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ServiceDependencyAttribute : Attribute
    {
    }

    public class TaskExecutionException : Exception
    {
        public TaskExecutionException(string message)
            : base(message)
        {
        }
    }
}
