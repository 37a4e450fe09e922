/*
 * Cuts the Id of each outgoing EmploymentPeriod down to its last 12 characters, strips leading
 * zeros, and then adds the object to the results.
 */
using System;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
	internal sealed class EmplyomentPeriodExtension : BusinessObjectExtensionBase
	{
		public override Type BusinessObjectType
		{
			get
			{
				return typeof(EmploymentPeriod);
			}
		}

		public override void OnDataTransferObjectCreated(RequestContext requestContext, Torderel.Connect.Contracts.ServiceBusObject dataTransferObject)
		{
			EmploymentPeriod employmentPeriod = dataTransferObject as EmploymentPeriod;
			if (employmentPeriod != null)
			{
				// An Id ending in 000000004711 becomes 4711, and one whose last 12 characters are
				// all zeros becomes empty. A null Id stays null, while a non-null Id shorter than
				// 12 characters makes Substring throw ArgumentOutOfRangeException.
				employmentPeriod.Id = employmentPeriod.Id?.Substring(employmentPeriod.Id.Length - 12, 12).TrimStart('0');
				requestContext.ResultList.Add(dataTransferObject);
			}
		}
	}
}
