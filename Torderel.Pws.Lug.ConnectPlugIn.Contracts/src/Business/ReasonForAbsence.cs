/*
 * Serializable contract for an absence reason under hr/v1/reasons-for-absence. The class-level
 * LugFieldInfo marks it read-only, and its single Name field is optional and writable.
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
    [RestResourceObject("hr", "v1", "reasons-for-absence")]
    [LugFieldInfo(5521, true, false)]
    public sealed class ReasonForAbsence : ServiceBusObject
    {
        [DataMember]
        [LugFieldInfo(5524, false, false)]
        public string Name { get; set; }
    }
}
