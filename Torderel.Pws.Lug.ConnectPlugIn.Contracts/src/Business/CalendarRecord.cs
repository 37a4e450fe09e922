/*
 * Holds one calendar entry for an employee: the day it arose, an absence reason, hours and days,
 * and optionally a salary type, cost center, cost unit, differing factor or pay change. It is
 * serialized as a data contract and published as the calendar-records REST resource. The class
 * attribute ties it to three payroll field identifiers, and each property's attribute ties it to
 * two. Personnel number, date, reason, hours and days carry the flag pair false then true, while
 * the optional cost and rate fields carry false then false. DateOfEmergence is a non-nullable
 * Date, so it always has a value.
 */
using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
	/// <summary>
	/// Used for receiving and processing calendar data from the client
	/// </summary>
	[CLSCompliant(false)]
	[DataContract]
	[DsbKnownType]
	[Serializable]
	[RestResourceObject("hr", "v1", "calendar-records")]
	[LugFieldInfo(50200, 50202, 50200, true, false)]
	public sealed class CalendarRecord : ServiceBusObject
	{
		/// <summary>
		/// Creates a new instance
		/// </summary>
		public CalendarRecord()
		{
		}

		/// <summary>
		/// Personnel number
		/// </summary>
		[DataMember]
		[LugFieldInfo(13209, 50204, false, true)]
		public string PersonnelNumber { get; set; }

		/// <summary>
		/// Date of emergence
		/// </summary>
		[DataMember]
		[LugFieldInfo(13220, 14342, false, true)]
		public Date DateOfEmergence { get; set; }

		/// <summary>
		/// Id of the absence' reason
		/// </summary>
		[DataMember]
		[LugFieldInfo(13211, 14344, false, true)]
		public string ReasonForAbsenceId { get; set; }

		/// <summary>
		/// Id of the used salary type
		/// </summary>
		[DataMember]
		[LugFieldInfo(13213, 14346, false, false)]
		public short? SalaryTypeId { get; set; }

		/// <summary>
		/// Id of the cost center
		/// </summary>
		[DataMember]
		[LugFieldInfo(13216, 14349, false, false)]
		public string CostCenterId { get; set; }

		/// <summary>
		/// Id of the cost unit
		/// </summary>
		[DataMember]
		[LugFieldInfo(13217, 14350, false, false)]
		public string CostUnitId { get; set; }

		/// <summary>
		/// Hours per day
		/// </summary>
		[DataMember]
		[LugFieldInfo(13214, 14347, false, true)]
		public double? Hours { get; set; }

		/// <summary>
		/// Sum of duration in days
		/// </summary>
		[DataMember]
		[LugFieldInfo(13215, 14348, false, true)]
		public double? Days { get; set; }

		/// <summary>
		/// Different multiplication factor
		/// </summary>
		[DataMember]
		[LugFieldInfo(13218, 14351, false, false)]
		public double? DifferingFactor { get; set; }

		/// <summary>
		/// Rate of change in price for the target calculation
		/// </summary>
		[DataMember]
		[LugFieldInfo(13219, 14352, false, false)]
		public double? DifferingPayChange { get; set; }

		/// <summary>
		/// Accounting month of the record, and the only property whose attribute sets the first
		/// flag to true, which matches the flag pair on the class attribute.
		/// </summary>
		[DataMember]
		[LugFieldInfo(50201, 50205, true, false)]
		public string AccountingMonth { get; set; }
	}
}
