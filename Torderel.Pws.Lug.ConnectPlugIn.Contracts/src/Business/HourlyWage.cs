using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
	/// <summary>
	/// Represents a hourly wage of an employee who is listed in the personnel accounting
	/// </summary>
	[CLSCompliant(false)]
	[DataContract]
	[DsbKnownType]
	[Serializable]
	[RestResourceObject("hr", "v1", "hourly-wages")]
	[LugFieldInfo(6097, true, false)]
	[LugHistPersAgg(6101, 1)]
	public sealed class HourlyWage : ServiceBusObject
	{
		/// <summary>
		/// Amount of hourly wage
		/// </summary>
		[DataMember]
		[LugFieldInfo(6100, false, true)]
		public double? Amount { get; set; }
	}
}
