using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
	/// <summary>
	/// Represents a client of an accountant who is listed in the personnel accounting
	/// </summary>
	[CLSCompliant(false)]
	[DataContract]
	[DsbKnownType]
	[Serializable]
	[RestResourceObject("hr", "v1", "clients")]
	[LugFieldInfo(5001, true, false)]
	public sealed class Client : ServiceBusObject
	{
		/// <summary>
		/// name of the client (empty if client is not registered as central client)
		/// </summary>
		[DataMember]
		[LugFieldInfo(5007, false, true)]
		public string Name { get; set; }

		/// <summary>
		/// client number (4 digits)
		/// </summary>
		[DataMember]
		[LugFieldInfo(5001, false, true)]
		public int? Number { get; set; }

		/// <summary>
		/// client consultant number (5 digits)
		/// </summary>
		[DataMember]
		[LugFieldInfo(5000, false, true)]
		public int? ConsultantNumber { get; set; }
	}
}
