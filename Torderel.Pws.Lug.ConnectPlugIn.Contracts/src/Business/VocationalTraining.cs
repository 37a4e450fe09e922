/*
 * Describes a vocational training period under hr/v1/vocational-trainings with a start date, an
 * expected end and an actual end, each a nullable Date. Only Start is flagged mandatory to create,
 * so both end dates may stay null.
 */
using System;
using System.Runtime.Serialization;
using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// The type enforces no order between Start and the end dates; it only carries them with their
    /// field ids.
    /// </summary>
    [Serializable]
    [CLSCompliant(false)]
    [DsbKnownType]
    [DataContract]
    [RestResourceObject("hr", "v1", "vocational-trainings")]
    [LugFieldInfo(50300, true, false)]
    public sealed class VocationalTraining : ServiceBusObject
    {
        /// <summary>
        /// Das Beginndatum.
        /// </summary>
        [DataMember]
        [LugFieldInfo(14608, false, true)]
        public Date? Start { get; set; }

        /// <summary>
        /// Das Enddatum (voraussichtlich).
        /// </summary>
        [DataMember]
        [LugFieldInfo(14609, false, false)]
        public Date? ExpectedEnd { get; set; }

        /// <summary>
        /// Das tatsächliche Enddatum.
        /// </summary>
        [DataMember]
        [LugFieldInfo(14610, false, false)]
        public Date? ActualEnd { get; set; }
    }
}
