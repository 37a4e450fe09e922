using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
	/// <summary>
	/// Represents a gross salary and other monthly compensations of an employee who is listed in the personnel accounting
	/// </summary>
	[CLSCompliant(false)]
	[DataContract]
	[DsbKnownType]
	[Serializable]
	[RestResourceObject("hr", "v1", "gross-payments")]
	[LugFieldInfo(6081, true, false)]
	[LugHistPersAgg(6096, 1)]
	public sealed class GrossPayment : ServiceBusObject
	{
		/// <summary>
		/// Id of the used salary type
		/// </summary>
		[DataMember]
		[LugFieldInfo(6084, false, true)]
		public short? SalaryTypeId { get; set; }

		/// <summary>
		/// Amount
		/// </summary>
		[DataMember]
		[LugFieldInfo(6089, false, true)]
		public double? Amount { get; set; }

		/// <summary>
		/// Reduction period
		/// </summary>
		[DataMember]
		[LugFieldInfo(6091, false, false)]
		public string Reduction { get; set; }

		/// <summary>
		/// Key of the cost center,which are credited with salary amount in the current month
		/// </summary>
		[DataMember]
		[LugFieldInfo(6093, false, false)]
		public string CostCenterAllocationId { get; set; }

		/// <summary>
		/// Id of the cost unit,which are credited with salary amount in the current month
		/// </summary>
		[DataMember]
		[LugFieldInfo(10344, false, false)]
		public string CostUnitAllocationId { get; set; }
	}
}
