/*
 * Holds one monthly value for an employee: the month it arose, a salary type and an amount, and
 * optionally a cost center, cost unit, differing factor or pay change. It is serialized as a data
 * contract and published as the month-records REST resource. As in CalendarRecord, the class maps
 * to three payroll field identifiers and each mapped property maps to two. Personnel number,
 * month, salary type and amount carry the flag pair false then true, while the optional cost and
 * rate fields carry false then false.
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
	/// Used for receiving and processing month data from the client's app
	/// </summary>
	[CLSCompliant(false)]
	[DataContract]
	[DsbKnownType]
	[Serializable]
	[RestResourceObject("hr", "v1", "month-records")]
	[LugFieldInfo(50000, 50002, 50000, true, false)]
	public sealed class MonthRecord : ServiceBusObject
	{
		/// <summary>
		/// Personnel number
		/// </summary>
		[DataMember]
		[LugFieldInfo(13195, 50003, false, true)]
		public string PersonnelNumber { get; set; }

		/// <summary>
		/// Month of emergence
		/// </summary>
		[DataMember]
		[LugFieldInfo(13203, 14338, false, true)]
		public string MonthOfEmergence { get; set; }

		/// <summary>
		///ID of the used salary type
		/// </summary>
		[DataMember]
		[LugFieldInfo(13196, 14330, false, true)]
		public short? SalaryTypeId { get; set; }

		/// <summary>
		/// Id of the cost center
		/// </summary>
		[DataMember]
		[LugFieldInfo(13198, 14333, false, false)]
		public string CostCenterId { get; set; }

		/// <summary>
		/// Id of the cost unit
		/// </summary>
		[DataMember]
		[LugFieldInfo(13199, 14334, false, false)]
		public string CostUnitId { get; set; }

		/// <summary>
		/// Amount
		/// </summary>
		[DataMember]
		[LugFieldInfo(13197, 14331, false, true)]
		public double? Value { get; set; }

		/// <summary>
		/// Different multiplication factor
		/// </summary>
		[DataMember]
		[LugFieldInfo(13200, 14335, false, false)]
		public double? DifferingFactor { get; set; }

		/// <summary>
		/// Rate of change in price for the target calculation
		/// </summary>
		[DataMember]
		[LugFieldInfo(13201, 14336, false, false)]
		public double? DifferingPayChange { get; set; }

		/// <summary>
		/// Serialized with the record but, unlike every other member here, given no payroll field
		/// identifier.
		/// </summary>
		[DataMember]
		public string ProcessingKey { get; set; }

		/// <summary>
		/// Origin of the record, whose attribute uses the true then false flag pair, as the class
		/// attribute does.
		/// </summary>
		[DataMember]
		[LugFieldInfo(50001, 50004, true, false)]
		public string Origin { get; set; }

		/// <summary>
		/// Accounting month, flagged true then false like Origin.
		/// </summary>
		[DataMember]
		[LugFieldInfo(13202, 14337, true, false)]
		public string AccountingMonth { get; set; }
	}
}
