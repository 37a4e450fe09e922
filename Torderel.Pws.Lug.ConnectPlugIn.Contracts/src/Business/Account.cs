using System;
using System.Runtime.Serialization;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Business-Objekt "Account" vom ObjektTyp startAlwaysIn.
    /// </summary>
    [Serializable]
    [DsbKnownType]
    [DataContract]
    [LugFieldInfo(0x1B51, true, false)]
    [RestResourceObject("hr", "v1", "account")]
    [System.CLSCompliant(false)]
    public sealed class Account : global::Torderel.Connect.Contracts.ServiceBusObject
    {
        /// <summary>
        /// Attribut mit der fachlichen field_id 12322.
        /// </summary>
        [LugFieldInfo(12322, false, false)]
        [DataMember]
        public string Iban { get; set; }

        /// <summary>
        /// Attribut mit der fachlichen field_id 12323.
        /// </summary>
        [LugFieldInfo(12323, false, false)]
        [DataMember]
        public string Bic { get; set; }

        /// <summary>
        /// Attribut mit der fachlichen field_id 5779.
        /// </summary>
        [LugFieldInfo(5779, false, false)]
        [DataMember]
        public string DifferingAccountHolder { get; set; }
    }
}
