using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.Rest;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Attributes;
using System;
using System.Runtime.Serialization;

namespace Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business
{
	/// <summary>
	/// Represents a cost center of an accountant who is listed in the personnel accounting
	/// </summary>
	[CLSCompliant(false)]
	[DataContract]
	[DsbKnownType]
	[Serializable]
	[RestResourceObject("hr", "v1", "cost-centers")]
	[LugFieldInfo(5555, true, false)]
	public sealed class CostCenter : ServiceBusObject
	{
		/// <summary>
		/// name of the cost center
		/// </summary>
		[DataMember]
		[LugFieldInfo(5558, false, true)]
		public string Name { get; set; }
	}
}
