/*
 * Pairs a server path with the central clients registered under it, and DataPathList groups these
 * pairs.
 */
using System;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// Clients is an array that stays null until assigned, and the class is not published as a REST
    /// resource and has no field identifiers.
    /// </summary>
    [CLSCompliant(false)]
	[DataContract]
    [DsbKnownType]
    [Serializable]
    public sealed class DataPath : BusinessObject
    {
        /// <summary>
        /// server path/ subpath
        /// </summary>
        [DataMember]
        public string Path { get; set; }

        /// <summary>
        /// List of central clients, which are registered in this path
        /// </summary>
        [DataMember]
        public CentralClient[] Clients { get; set; }
    }
}
