/*
 * Translates social insurance field 5928 between the interface's two string values and the store's
 * boolean. Before storing, OnCompleteValueDictionary turns the incoming string into true or false.
 * When reading, OnSetProperty looks up the historic flag for the reference month and returns the
 * matching string. The context graph is re-addressed like the personal data one: the Employee
 * element's filter id moves onto the SocialInsurance element and the Employee element is removed.
 */
using System;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Framework.ServiceBus;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class SocialInsuranceExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType => typeof(SocialInsurance);


        public override void OnCompleteContextGraph(RequestContext requestContext, IRepository repository)
        {
            CompareIdFromBodyWithEmployeeId(requestContext);

            // Requires an Employee element in the graph; its filter id is read before the element
            // is removed.
            var filterId = requestContext.ContextGraph.GetElementByType(typeof(Employee)).FilterId;
            requestContext.ContextGraph.RemoveElementByType(typeof(Employee));

            var element = new ContextGraphElement(BusinessObjectType, filterId);
            requestContext.ContextGraph.ReplaceElementByType(BusinessObjectType, element);
        }

        public override void OnCompleteValueDictionary(RequestContext requestContext)
        {
            if (!requestContext.ValueDictionary.TryGetValue(5928, out var apiSocialInsuranceTreatment))
                return;

            // The comparisons are ordinal and case-sensitive, so a different casing is rejected. A
            // null value matches neither string and reaches the EnumNotFound exception.
            var treatmentText = (string)apiSocialInsuranceTreatment;
            if (string.CompareOrdinal(treatmentText, "anwendung_der_sv_bestimmungen_ost") == 0)
            {
                // The string entry is removed first, so field 5928 ends up holding only the
                // boolean under the name LegalTreatment.
                requestContext.ValueDictionary.RemoveElement(5928);
                requestContext.ValueDictionary.Add(5928, true, "LegalTreatment");
            }
            else if (string.CompareOrdinal(treatmentText, "anwendung_der_sv_bestimmungen_west") == 0)
            {
                requestContext.ValueDictionary.RemoveElement(5928);
                requestContext.ValueDictionary.Add(5928, false, "LegalTreatment");
            }
            else
            {
                throw new ConceptualException(GeneralConstants.Messages.EnumNotFound(treatmentText));
            }
        }

        public override object OnSetProperty(RequestContext requestContext, int propertyFieldId, object value)
        {
            // The rest resource element is fetched for every field id, though only field 5928 uses
            // it.
            var restResourceElement = requestContext.BusinessObjectHierarchy.GetRestResourceElement();

            if (propertyFieldId == 5928)
            {
                // The historic attribute is read for the month and year of ReferenceDate; a
                // ReferenceDate in March, for example, passes month 3 together with its year.
                var result = requestContext.CielMainService.GetHistAttribute(restResourceElement.PersAggHandle,
                                                                             CDLCIEL_AttributeInfo.CreateInstance("Hist_Array_Kennz_NBL von MA_SV von MA_Statistik"),
                                                                             Abrechnungsdatum.CreateInstance(
                                                                                 (ushort) requestContext.ReferenceDate.Month, (ushort)requestContext.ReferenceDate.Year),
                                                                             CDLCIEL_AttributeInfo.CreateInstance("Wahr"), out string isOstByte);
                if (result != CIELDefines.WRAP_CIEL_OK)
                    throw new TechnicalException(
                        GeneralConstants.Messages.InvalidFieldId(requestContext.BusinessObjectHierarchy.GetRestResourceElement().MetaPersAgg.ClassId, propertyFieldId));

                // "J" maps to the ost string, and an empty, null or "N" flag maps to the west
                // string. Any other flag falls through, and the incoming value is returned
                // unchanged.
                if (string.CompareOrdinal(isOstByte, "J") == 0)
                    return "anwendung_der_sv_bestimmungen_ost";
                if (string.IsNullOrEmpty(isOstByte) || string.CompareOrdinal(isOstByte, "N") == 0)
                    return "anwendung_der_sv_bestimmungen_west";
            }

            return value;
        }
    }
}
