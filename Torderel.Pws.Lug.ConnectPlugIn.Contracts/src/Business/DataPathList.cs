/*
 * Wraps an array of DataPath objects so that all paths, with their clients, travel as one
 * serialized object.
 */
using System;
using System.Runtime.Serialization;
using Torderel.Framework.ServiceBus;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
    /// <summary>
    /// DataPaths is null until it is assigned.
    /// </summary>
    [CLSCompliant(false)]
	[DataContract]
    [DsbKnownType]
    [Serializable]
    public sealed class DataPathList : BusinessObject
    {
        /// <summary>
        /// List of all DataPaths
        /// </summary>
        [DataMember]
        public DataPath[] DataPaths { get; set; }
    }
}
