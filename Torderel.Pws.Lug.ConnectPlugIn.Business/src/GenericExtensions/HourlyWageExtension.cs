/*
 * Checks hourly wage ids against EnumConversion table 8059. The context graph's FilterId is turned
 * from API text into its Pws value. Read requests must carry one of the table's API texts under
 * 6097. Outgoing objects are kept only when their Id is one of those texts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
	internal sealed class HourlyWageExtension : BusinessObjectExtensionBase
	{
		public override Type BusinessObjectType
		{
			get
			{
				return typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.HourlyWage);
			}
		}

		public override void OnCompleteContextGraph(RequestContext requestContext, IRepository repository)
		{
			// A null or empty FilterId leaves the graph element as it is.
			string filterId = requestContext.ContextGraph.GetElementByType(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.HourlyWage)).FilterId;
			if (!string.IsNullOrEmpty(filterId))
			{
				filterId = EnumConversion.ConvToPws(filterId, GeneralConstants.LugDataTypeIds.Faktorschluessel);
				ContextGraphElement contextGraphElement = new ContextGraphElement(this.BusinessObjectType, filterId);
				requestContext.ContextGraph.ReplaceElementByType(this.BusinessObjectType, contextGraphElement);
			}
		}

		public override void OnCompleteValueDictionary(RequestContext requestContext)
		{
			object value;
			// The check runs only when the Read bit of RequestMode is set.
			if ((requestContext.RequestMode & RequestModes.Read) != 0)
			{
				// A missing 6097 entry leaves value null, which matches only an entry whose
				// ApiText is also null.
				requestContext.ValueDictionary.TryGetValue(6097, out value);
				List<ConversionElement> conversionElements;
				if (!EnumConversion.ConversionPwsToApi.TryGetValue(GeneralConstants.LugDataTypeIds.Faktorschluessel, out conversionElements))
				{
					throw new ConceptualException(GeneralConstants.Messages.IdNotValid);
				}
				// All combined with != is true only when no entry's ApiText equals value, so a
				// single match is enough to pass.
				if (conversionElements.All((ConversionElement conversionElement) => conversionElement.ApiText != (string)value))
				{
					throw new ConceptualException(GeneralConstants.Messages.IdNotValid);
				}
			}
		}

		public override void OnDataTransferObjectCreated(RequestContext requestContext, Torderel.Connect.Contracts.ServiceBusObject dataTransferObject)
		{
			List<ConversionElement> conversionElements;
			if (!EnumConversion.ConversionPwsToApi.TryGetValue(GeneralConstants.LugDataTypeIds.Faktorschluessel, out conversionElements))
			{
				throw new ConceptualException(GeneralConstants.Messages.IdNotValid);
			}
			// Objects whose Id matches no ApiText are left out of ResultList without any message.
			if (conversionElements.Any((ConversionElement conversionElement) => conversionElement.ApiText == dataTransferObject.Id))
			{
				requestContext.ResultList.Add(dataTransferObject);
			}
		}
	}
}
