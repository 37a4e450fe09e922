using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
	/// <summary>
	/// Represents a employee who is listed in the personnel accounting
	/// </summary>
	[CLSCompliant(false)]
	[DataContract]
	[DsbKnownType]
	[Serializable]
	[RestResourceObject("hr", "v1", "employees")]
	[LugFieldInfo(6993, true, false)]
	public sealed class Employee : ServiceBusObject
	{
		/// <summary>
		/// Surname
		/// </summary>
		[DataMember]
		[LugFieldInfo(5738, false, false)]
		public string Surname { get; set; }

		/// <summary>
		/// First name
		/// </summary>
		[DataMember]
		[LugFieldInfo(5742, false, false)]
		public string FirstName { get; set; }

		/// <summary>
		/// Company personnel number
		/// </summary>
		[DataMember]
		[LugFieldInfo(15967, false, false)]
		public string CompanyPersonnelNumber { get; set; }
	}
}
