/*
 * Holds a client number and a consultant number as a plain serializable business object, and
 * DataPath lists these per path.
 */
using System;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Unlike the REST-published contracts, it derives from BusinessObject and has no resource or
    /// field-identifier attributes, and both ints default to zero.
    /// </summary>
    [CLSCompliant(false)]
	[DataContract]
    [DsbKnownType]
    [Serializable]
    public sealed class CentralClient : BusinessObject
    {
        /// <summary>
        /// Lohn und Gehalt client number
        /// </summary>
        [DataMember]
        public int ClientNumber { get; set; }

        /// <summary>
        /// Lohn und Gehalt consultant number
        /// </summary>
        [DataMember]
        public int ConsultantNumber { get; set; }
    }
}
