using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
	/// <summary>
	/// Represents a employee of an accountant who is listed in the personnel accounting
	/// </summary>
	[CLSCompliant(false)]
	[DataContract]
	[DsbKnownType]
	[Serializable]
	[RestResourceObject("hr", "v1", "accountable-employees")]
	[LugFieldInfo(50101, true, false)]
	public sealed class AccountableEmployee : ServiceBusObject
	{
		/// <summary>
		/// surname
		/// </summary>
		[DataMember]
		[LugFieldInfo(50102, false, false)]
		public string Surname { get; set; }

		/// <summary>
		/// first name
		/// </summary>
		[DataMember]
		[LugFieldInfo(50103, false, false)]
		public string FirstName { get; set; }

		/// <summary>
		/// personnel number (unique in company)
		/// </summary>
		[DataMember]
		[LugFieldInfo(50101, false, false)]
		public string PersonnelNumber { get; set; }

		/// <summary>
		/// company personnel number
		/// </summary>
		[DataMember]
		[LugFieldInfo(50104, false, false)]
		public string CompanyPersonnelNumber { get; set; }

		/// <summary>
		/// date of commencement of employment
		/// </summary>
		[DataMember]
		[LugFieldInfo(50105, false, false)]
		public Date? DateOfCommencementOfEmployment { get; set; }

		/// <summary>
		/// date of termination of employment
		/// </summary>
		[DataMember]
		[LugFieldInfo(50106, false, false)]
		public Date? DateOfTerminationOfEmployment { get; set; }
	}
}
