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
				return 550;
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
				result = string.Format(CultureInfo.InvariantCulture, "(Mitarbeiternummer = '{0}')", new object[]
				{
					filterId
				});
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
					BusinessObjectHierarchyElement elementByType = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Client));
					StimMetaAttribute stimMetaAttribute = requestContext.StimMetaTree.FindAttributeByFieldId(10876);
					return EnumConversion.GetHistoricEnum(requestContext, elementByType, stimMetaAttribute);
				}
				break;
			}
			case 15334:
			{
				if (string.CompareOrdinal("0", propertyValue) == 0)
				{
					BusinessObjectHierarchyElement elementByType2 = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Client));
					StimMetaAttribute stimMetaAttribute2 = requestContext.StimMetaTree.FindAttributeByFieldId(15836);
					return EnumConversion.GetHistoricEnum(requestContext, elementByType2, stimMetaAttribute2);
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
			string text = propertyValue as string;
			bool result;
			switch (fieldId)
			{
			case 5889:
			{
				// For 5889, the deferring value "4" is read from the SocialInsurance element. The
				// client's 10876 value is then converted with table 8018 before the comparison.
				BusinessObjectHierarchyElement elementByType = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.SocialInsurance));
				StimMetaAttribute stimMetaAttribute = requestContext.StimMetaTree.FindAttributeByFieldId(5889);
				string text2 = EnumConversion.GetHistoricEnum(requestContext, elementByType, stimMetaAttribute);
				if (string.CompareOrdinal("4", text2) != 0)
				{
					result = false;
				}
				else
				{
					BusinessObjectHierarchyElement elementByType2 = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Client));
					stimMetaAttribute = requestContext.StimMetaTree.FindAttributeByFieldId(10876);
					text2 = EnumConversion.GetHistoricEnum(requestContext, elementByType2, stimMetaAttribute);
					text2 = EnumConversion.ConvToApi(text2, 8018);
					result = (string.CompareOrdinal(text, text2) == 0);
				}
				break;
			}
			case 15334:
			{
				// For 15334 the same test uses the Activity element, the value "0", the client's
				// attribute 15836 and table 8306.
				BusinessObjectHierarchyElement elementByType3 = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Activity));
				StimMetaAttribute stimMetaAttribute2 = requestContext.StimMetaTree.FindAttributeByFieldId(15334);
				string text3 = EnumConversion.GetHistoricEnum(requestContext, elementByType3, stimMetaAttribute2);
				if (string.CompareOrdinal("0", text3) != 0)
				{
					result = false;
				}
				else
				{
					BusinessObjectHierarchyElement elementByType4 = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business.Client));
					stimMetaAttribute2 = requestContext.StimMetaTree.FindAttributeByFieldId(15836);
					text3 = EnumConversion.GetHistoricEnum(requestContext, elementByType4, stimMetaAttribute2);
					text3 = EnumConversion.ConvToApi(text3, 8306);
					result = (string.CompareOrdinal(text, text3) == 0);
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
