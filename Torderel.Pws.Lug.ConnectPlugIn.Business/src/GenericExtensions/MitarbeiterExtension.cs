/*
 * Handles class id 550. It builds a Mitarbeiternummer filter from the API id and resolves fields
 * 5889 and 15334, whose stored value can defer to a setting held on the client.
 * GetEnumLikeClientSetting replaces the deferring value with the client's historic enum.
 * IsEnumLikeClientSetting tells whether an incoming API value equals the client's setting while
 * the stored value is the deferring one.
 */
using System.Globalization;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.MOFL;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
	internal sealed class MitarbeiterExtension : PersAggExtensionBase
	{
		public override int ClassId
		{
			get
			{
				return GeneralConstants.LugClassIds.Mitarbeiter;
			}
		}

		/// <summary>
		/// Ids containing a single quote are rejected because they are put between quotes. An id of
		/// 1007 gives (Mitarbeiternummer = '1007'). Null or empty gives an empty filter, and
		/// defaultCreateFilter is not called.
		/// </summary>
		public override string CreateSelectFilter(RequestContext requestContext, string filterId, System.Func<string> defaultCreateFilter)
		{
			string result;
			if (!string.IsNullOrEmpty(filterId))
			{
				if (filterId.IndexOf('\'') >= 0)
				{
					throw new ConceptualException(GeneralConstants.Messages.IdNotValid);
				}
				result = string.Format(CultureInfo.InvariantCulture, "(Mitarbeiternummer = '{0}')", filterId);
			}
			else
			{
				result = string.Empty;
			}
			return result;
		}

		public override string GetEnumLikeClientSetting(RequestContext requestContext, int fieldId, string propertyValue)
		{
			// Field 5889 with the value "4" returns the client's historic value of attribute
			// 10876, and field 15334 with "0" returns the client's value of 15836. Both tests are
			// ordinal. The result is not converted to API text. Any other field or value comes
			// back unchanged.
			switch (fieldId)
			{
			case 5889:
			{
				if (string.CompareOrdinal("4", propertyValue) == 0)
				{
					BusinessObjectHierarchyElement clientElement = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Client));
					StimMetaAttribute stimMetaAttribute = requestContext.StimMetaTree.FindAttributeByFieldId(10876);
					return EnumConversion.GetHistoricEnum(requestContext, clientElement, stimMetaAttribute);
				}
				break;
			}
			case 15334:
			{
				if (string.CompareOrdinal("0", propertyValue) == 0)
				{
					BusinessObjectHierarchyElement clientElement = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Client));
					StimMetaAttribute stimMetaAttribute = requestContext.StimMetaTree.FindAttributeByFieldId(15836);
					return EnumConversion.GetHistoricEnum(requestContext, clientElement, stimMetaAttribute);
				}
				break;
			}
			}
			return propertyValue;
		}

		/// <summary>
		/// True only when the stored value is the deferring one and the incoming value equals the
		/// client setting converted to API text.
		/// </summary>
		public override bool IsEnumLikeClientSetting(RequestContext requestContext, int fieldId, object propertyValue)
		{
			// A non-string propertyValue gives null text, which CompareOrdinal matches only
			// against a null converted value.
			string apiValue = propertyValue as string;
			bool result;
			switch (fieldId)
			{
			case 5889:
			{
				// For 5889, the deferring value "4" is read from the SocialInsurance element. The
				// client's 10876 value is then converted with table 8018 before the comparison.
				BusinessObjectHierarchyElement socialInsuranceElement = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.SocialInsurance));
				StimMetaAttribute stimMetaAttribute = requestContext.StimMetaTree.FindAttributeByFieldId(5889);
				string enumText = EnumConversion.GetHistoricEnum(requestContext, socialInsuranceElement, stimMetaAttribute);
				if (string.CompareOrdinal("4", enumText) != 0)
				{
					result = false;
				}
				else
				{
					BusinessObjectHierarchyElement clientElement = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Client));
					stimMetaAttribute = requestContext.StimMetaTree.FindAttributeByFieldId(10876);
					enumText = EnumConversion.GetHistoricEnum(requestContext, clientElement, stimMetaAttribute);
					enumText = EnumConversion.ConvToApi(enumText, GeneralConstants.LugDataTypeIds.Umlageschluessel);
					result = (string.CompareOrdinal(apiValue, enumText) == 0);
				}
				break;
			}
			case 15334:
			{
				// For 15334 the same test uses the Activity element, the value "0", the client's
				// attribute 15836 and table 8306.
				BusinessObjectHierarchyElement activityElement = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Activity));
				StimMetaAttribute stimMetaAttribute = requestContext.StimMetaTree.FindAttributeByFieldId(15334);
				string enumText = EnumConversion.GetHistoricEnum(requestContext, activityElement, stimMetaAttribute);
				if (string.CompareOrdinal("0", enumText) != 0)
				{
					result = false;
				}
				else
				{
					BusinessObjectHierarchyElement clientElement = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Client));
					stimMetaAttribute = requestContext.StimMetaTree.FindAttributeByFieldId(15836);
					enumText = EnumConversion.GetHistoricEnum(requestContext, clientElement, stimMetaAttribute);
					enumText = EnumConversion.ConvToApi(enumText, GeneralConstants.LugDataTypeIds.Arbeitnehmerueberlassung_MA);
					result = (string.CompareOrdinal(apiValue, enumText) == 0);
				}
				break;
			}
			default:
				// Other field ids are never treated as client settings.
				result = false;
				break;
			}
			return result;
		}
	}
}
