using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
	/// <summary>
	/// Represents the address of an employee who is listed in the personnel accounting
	/// </summary>
	[CLSCompliant(false)]
	[DataContract]
	[DsbKnownType]
	[Serializable]
	[RestResourceObject("hr", "v1", "address")]
	[LugFieldInfo(6993, true, false)]
	public sealed class Address : ServiceBusObject
	{
		/// <summary>
		/// Street
		/// </summary>
		[DataMember]
		[LugFieldInfo(14520, false, false)]
		public string Street { get; set; }

		/// <summary>
		/// HoueNumber
		/// </summary>
		[DataMember]
		[LugFieldInfo(14271, false, false)]
		public string HouseNumber { get; set; }

		/// <summary>
		/// PLace
		/// </summary>
		[DataMember]
		[LugFieldInfo(5754, false, false)]
		public string City { get; set; }

		/// <summary>
		/// Zipcode
		/// </summary>
		[DataMember]
		[LugFieldInfo(5753, false, false)]
		public string PostalCode { get; set; }

		/// <summary>
		/// Country (Code, e.g. DE)
		/// </summary>
		[DataMember]
		[LugFieldInfo(5747, false, false)]
		public string Country { get; set; }

		/// <summary>
		/// Addressaffix
		/// </summary>
		[DataMember]
		[LugFieldInfo(5755, false, false)]
		public string AddressAffix { get; set; }
	}
}
