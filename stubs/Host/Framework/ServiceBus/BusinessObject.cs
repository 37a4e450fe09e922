/*
 * Stand-in for the service bus's content types: the base of every object a request's repository
 * holds, the serializer's known-type mark, and the ticket a step runs under.
 */
using System;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Torderel.Framework.ServiceBus
{
    [Serializable]
    [DataContract]
    public class BusinessObject
    {
        [DataMember]
        public string Id { get; set; }

        /// <summary>The next object up the request's context chain (e.g. Employee to Client); set by the host.</summary>
        [JsonIgnore]
        public BusinessObject Parent { get; internal set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class DsbKnownTypeAttribute : Attribute
    {
    }

    public sealed class Acknowledgement
    {
    }
}
