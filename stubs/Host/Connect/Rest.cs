/*
 * Stand-in for the connect contracts' REST binding: the resource name of a resource object, and the
 * method and route template of an operation.
 */
using System;

namespace Torderel.Connect.Contracts.Rest
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class RestResourceObjectAttribute : Attribute
    {
        public RestResourceObjectAttribute(string area, string version, string resourceName)
        {
            Area = area;
            Version = version;
            ResourceName = resourceName;
        }

        public string Area { get; }

        public string Version { get; }

        public string ResourceName { get; }
    }
}

namespace Torderel.Connect.Contracts.Rest.Operations
{
    public enum OperationMethod
    {
        Get,
        Read,
        Create,
        CreateWithId,
        Update,
        Patch,
        Delete
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class OperationContractAttribute : Attribute
    {
        public OperationContractAttribute(OperationMethod method, string area, string version, string route)
        {
            Method = method;
            Area = area;
            Version = version;
            Route = route;
        }

        public OperationMethod Method { get; }

        public string Area { get; }

        public string Version { get; }

        /// <summary>Relative to area/version, with placeholders such as {client-id}.</summary>
        public string Route { get; }
    }
}
