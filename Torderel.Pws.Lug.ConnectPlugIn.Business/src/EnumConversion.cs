/*
 * Translates enumeration values between the engine's text (PWS text, as the engine writes it in
 * logging form) and the interface's text (API text), one table per data-type class id. The tables
 * come from EnumConversion.json, embedded in this assembly. A text the table does not know is
 * handed back unchanged towards the interface and refused towards the engine; a data type without
 * a table passes its text through in both directions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.MOFL;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business
{
    internal static class EnumConversion
    {
        /// <summary>
        /// The value pairs per data-type class id, in the order of the data file.
        /// </summary>
        public static IDictionary<int, List<ConversionElement>> ConversionPwsToApi { get; } = Load();

        /// <summary>
        /// Engine text to API text; null stays null.
        /// </summary>
        public static string ConvToApi(string pwsText, int dataTypeId)
        {
            if (pwsText == null || !ConversionPwsToApi.TryGetValue(dataTypeId, out List<ConversionElement> table))
            {
                return pwsText;
            }

            return table.FirstOrDefault(x => x.PwsText == pwsText)?.ApiText ?? pwsText;
        }

        /// <summary>
        /// API text to engine text; null stays null, an API text the table lacks gives EnumNotFound.
        /// </summary>
        public static string ConvToPws(string apiText, int dataTypeId)
        {
            if (apiText == null || !ConversionPwsToApi.TryGetValue(dataTypeId, out List<ConversionElement> table))
            {
                return apiText;
            }

            ConversionElement element = table.FirstOrDefault(x => x.ApiText == apiText);
            if (element == null)
            {
                throw new ConceptualException(GeneralConstants.Messages.EnumNotFound(apiText));
            }

            return element.PwsText;
        }

        /// <summary>
        /// Reads the engine text of an enumeration attribute at the element's aggregate, from the
        /// history for the request's reference month when its owner is a history array. An element
        /// without aggregate gives null.
        /// </summary>
        public static string GetHistoricEnum(RequestContext requestContext, BusinessObjectHierarchyElement element, StimMetaAttribute stimMetaAttribute)
        {
            if (element == null || element.PersAggHandleIsEmpty)
            {
                return null;
            }

            string value;
            int result;
            StimMetaAttribute ownerAttribute = stimMetaAttribute.GetOwnerAttribute();
            if (ownerAttribute != null && ownerAttribute.AttributeType == StimMetaAttribute.EAttributeType.eHistarray)
            {
                result = requestContext.CielMainService.GetHistAttribute(element.PersAggHandle,
                    CDLCIEL_AttributeInfo.CreateInstance(ownerAttribute.Attriplex),
                    Abrechnungsdatum.CreateInstance((ushort)requestContext.ReferenceDate.Month, (ushort)requestContext.ReferenceDate.Year),
                    CDLCIEL_AttributeInfo.CreateInstance(stimMetaAttribute.Attriplex), out value);
            }
            else
            {
                string attriplex = ownerAttribute == null ? stimMetaAttribute.Attriplex : stimMetaAttribute.Attriplex + " von " + ownerAttribute.Attriplex;
                result = requestContext.CielMainService.GetAttribute(element.PersAggHandle, attriplex, out value);
            }

            if (result != CIELDefines.WRAP_CIEL_OK)
            {
                throw new TechnicalException(GeneralConstants.Messages.InvalidFieldId(element.MetaPersAgg.ClassId, stimMetaAttribute.FieldId));
            }

            return value;
        }

        private static IDictionary<int, List<ConversionElement>> Load()
        {
            using (var stream = typeof(EnumConversion).Assembly.GetManifestResourceStream("EnumConversion.json"))
            {
                var tables = JsonSerializer.Deserialize<List<EnumTable>>(stream);
                return tables.ToDictionary(
                    x => x.Id,
                    x => x.Values.Select(pair => new ConversionElement { PwsText = pair.Key, ApiText = pair.Value }).ToList());
            }
        }

        private sealed class EnumTable
        {
            [System.Text.Json.Serialization.JsonPropertyName("id")]
            public int Id { get; set; }

            [System.Text.Json.Serialization.JsonPropertyName("values")]
            public Dictionary<string, string> Values { get; set; }
        }
    }
}
