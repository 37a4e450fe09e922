using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
	/// <summary>
	/// Represents a cost unit of an accountant who is listed in the personnel accounting
	/// </summary>
	[CLSCompliant(false)]
	[DataContract]
	[DsbKnownType]
	[Serializable]
	[RestResourceObject("hr", "v1", "cost-units")]
	[LugFieldInfo(10256, true, false)]
	public sealed class CostUnit : ServiceBusObject
	{
		/// <summary>
		/// name of the cost unit
		/// </summary>
		[DataMember]
		[LugFieldInfo(10259, false, true)]
		public string Name { get; set; }
	}
}
