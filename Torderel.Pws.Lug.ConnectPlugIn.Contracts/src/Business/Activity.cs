using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
	/// <summary>
	/// Represents the activity of an employee who is listed in the personnel accounting
	/// </summary>
	[CLSCompliant(false)]
	[DataContract]
	[DsbKnownType]
	[Serializable]
	[RestResourceObject("hr", "v1", "activity")]
	[LugFieldInfo(6993, true, false)]
	[LugSubPersAgg("", 12733, 12733, 1)]
	[LugSubPersAgg("", 12748, 12748, 1)]
	public sealed class Activity : ServiceBusObject
	{
		/// <summary>
		/// Classification in professional group
		/// </summary>
		[DataMember]
		[LugFieldInfo(5795, false, false)]
		public string EmployeeType { get; set; }

		/// <summary>
		/// Type of employment (e.g. employment, mini-job, etc.)
		/// </summary>
		[DataMember]
		[LugFieldInfo(5799, false, false)]
		public string ActivityType { get; set; }

		/// <summary>
		/// Job title
		/// </summary>
		[DataMember]
		[LugFieldInfo(15329, false, false)]
		public string JobTitle { get; set; }

		/// <summary>
		/// Nature of work
		/// </summary>
		[DataMember]
		[LugFieldInfo(15358, false, false)]
		public string JobCarriedOut { get; set; }

		/// <summary>
		/// Highest level of education
		/// </summary>
		[DataMember]
		[LugFieldInfo(15331, false, false)]
		public string HighestLevelOfEducation { get; set; }

		/// <summary>
		/// Highest level of professional training
		/// </summary>
		[DataMember]
		[LugFieldInfo(15332, false, false)]
		public string HighestLevelOfProfessionalTraining { get; set; }

		/// <summary>
		/// Personnel leasing
		/// </summary>
		[DataMember]
		[LugFieldInfo(15334, false, false)]
		public string PersonnelLeasing { get; set; }

		/// <summary>
		/// Type of contract
		/// </summary>
		[DataMember]
		[LugFieldInfo(15333, false, false)]
		public string ContractualStructure { get; set; }

		/// <summary>
		/// Form of remuneration (salary, hourly wage, etc.)
		/// </summary>
		[DataMember]
		[LugFieldInfo(8501, false, false)]
		public string FormOfRemuneration { get; set; }

		/// <summary>
		/// Number of business unit, this are internal numbers and not documented.
		/// </summary>
		[DataMember]
		[LugFieldInfo(5810, false, false)]
		public int? NumberOfBusinessUnit { get; set; }

		/// <summary>
		/// Department
		/// </summary>
		[DataMember]
		[LugFieldInfo(5816, false, false)]
		public string Department { get; set; }

		/// <summary>
		/// Employee group
		/// </summary>
		[DataMember]
		[LugFieldInfo(5820, false, false)]
		public short? EmployeeGroupAccounting { get; set; }

		/// <summary>
		/// Numeric key of the individual cost center
		/// </summary>
		[DataMember]
		[LugFieldInfo(5840, false, false)]
		public string IndividualCostCenterId { get; set; }

		/// <summary>
		/// Individual cost unit
		/// </summary>
		[DataMember]
		[LugFieldInfo(10297, false, false)]
		public string IndividualCostUnitId { get; set; }

		/// <summary>
		/// Weekly total working hours
		/// </summary>
		[DataMember]
		[LugFieldInfo(6046, false, false)]
		public double? WeeklyWorkingHours { get; set; }

		/// <summary>
		/// Allocation of working hours on Monday
		/// </summary>
		[DataMember]
		[LugFieldInfo(6047, false, false)]
		public double? AllocationOfWorkingHoursMonday { get; set; }

		/// <summary>
		/// Allocation of working hours on Tuesday
		/// </summary>
		[DataMember]
		[LugFieldInfo(6048, false, false)]
		public double? AllocationOfWorkingHoursTuesday { get; set; }

		/// <summary>
		/// Allocation of working hours on Wednesday
		/// </summary>
		[DataMember]
		[LugFieldInfo(6049, false, false)]
		public double? AllocationOfWorkingHoursWednesday { get; set; }

		/// <summary>
		/// Allocation of working hours on Thursday
		/// </summary>
		[DataMember]
		[LugFieldInfo(6050, false, false)]
		public double? AllocationOfWorkingHoursThursday { get; set; }

		/// <summary>
		/// Allocation of working hours on Friday
		/// </summary>
		[DataMember]
		[LugFieldInfo(6051, false, false)]
		public double? AllocationOfWorkingHoursFriday { get; set; }

		/// <summary>
		/// Allocation of working hours on Saturday
		/// </summary>
		[DataMember]
		[LugFieldInfo(6052, false, false)]
		public double? AllocationOfWorkingHoursSaturday { get; set; }

		/// <summary>
		/// Allocation of working hours on Sunday
		/// </summary>
		[DataMember]
		[LugFieldInfo(6053, false, false)]
		public double? AllocationOfWorkingHoursSunday { get; set; }

		/// <summary>
		/// Average working hours
		/// </summary>
		[DataMember]
		[LugFieldInfo(14614, false, false)]
		public double? AverageWorkingHours { get; set; }
	}
}
