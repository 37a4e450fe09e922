using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
	/// <summary>
	/// Represents a employment period of an accountant who is listed in the personnel accounting
	/// </summary>
	[CLSCompliant(false)]
	[DataContract]
	[DsbKnownType]
	[Serializable]
	[RestResourceObject("hr", "v1", "employment-periods")]
	[LugFieldInfo(50301, true, false)]
	public sealed class EmploymentPeriod : ServiceBusObject
	{
		/// <summary>
		/// date of commencement of employment
		/// </summary>
		[DataMember]
		[LugFieldInfo(5786, false, true)]
		public Date? DateOfCommencementOfEmployment { get; set; }

		/// <summary>
		/// date of termination of employment
		/// </summary>
		[DataMember]
		[LugFieldInfo(5787, false, false)]
		public Date? DateOfTerminationOfEmployment { get; set; }
	}
}
