/*
 * Serializable contract for a salary type under hr/v1/salary-types, flagged read-only at class
 * level. Name and Core are plain strings, each with its own field id, both writable and not
 * mandatory to create.
 */
using System;
using System.Runtime.Serialization;
using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    [Serializable]
    [CLSCompliant(false)]
    [DsbKnownType]
    [DataContract]
    [RestResourceObject("hr", "v1", "salary-types")]
    [LugFieldInfo(8200, true, false)]
    public sealed class SalaryType : ServiceBusObject
    {
        [DataMember]
        [LugFieldInfo(8201, false, false)]
        public string Name { get; set; }
        
        [DataMember]
        [LugFieldInfo(8203, false, false)]
        public string Core { get; set; }
    }
}
