using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
	/// <summary>
	///  Represents an employee group which is accessible via the given client
	/// </summary>
	[CLSCompliant(false)]
	[DataContract]
	[DsbKnownType]
	[Serializable]
	[RestResourceObject("hr", "v1", "employee-groups")]
	[LugFieldInfo(9807, true, false)]
	public sealed class EmployeeGroup : ServiceBusObject
	{
		/// <summary>
		/// Name of the employee group
		/// </summary>
		[DataMember]
		[LugFieldInfo(10104, false, true)]
		public string Name { get; set; }

		/// <summary>
		/// Clearing account identification number
		/// </summary>
		[DataMember]
		[LugFieldInfo(5363, false, false)]
		public int? ClearingAccountId { get; set; }
	}
}
