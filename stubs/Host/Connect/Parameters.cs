/*
 * Stand-in for the connect contracts' request parameters: the request mode, the custom parameters
 * (e.g. "reference-date") and the names of the properties a body sends.
 */
using System.Collections.Generic;
using Torderel.Connect.Contracts.Parameters.KnownParameters;
using Torderel.Framework.ServiceBus;

namespace Torderel.Connect.Contracts.Parameters
{
    public enum RequestMode
    {
        Read,
        Create,
        CreateNew,
        Update,
        Delete
    }

    public sealed class Parameter : BusinessObject
    {
        private readonly PropertiesToWrite propertiesToWrite;

        public Parameter(RequestMode requestMode, IDictionary<string, string> customParameters, PropertiesToWrite propertiesToWrite)
        {
            RequestMode = requestMode;
            CustomParameters = customParameters;
            this.propertiesToWrite = propertiesToWrite;
        }

        public RequestMode RequestMode { get; }

        public IDictionary<string, string> CustomParameters { get; }

        /// <summary>Null when the request sent no body.</summary>
        public PropertiesToWrite GetPropertiesToWrite() => propertiesToWrite;
    }
}

namespace Torderel.Connect.Contracts.Parameters.KnownParameters
{
    public sealed class PropertiesToWrite
    {
        public PropertiesToWrite(IList<string> properties)
        {
            Properties = properties;
        }

        /// <summary>The names (as the resource type spells them) of the properties the body sends.</summary>
        public IList<string> Properties { get; }
    }
}
