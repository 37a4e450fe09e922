/*
 * Adjusts create and update requests for monthly entry records. On context graph completion it
 * reads the personnel number from the repository's MonthRecord and inserts an Employee element
 * right after the MonthRecord element, so the record is addressed beneath its employee. On value
 * dictionary completion it fetches the client's current accounting month and compares it with the
 * month of emergence sent under field 14338. It then writes the chosen month into the record's
 * Abr_Datum attribute. Reads of fields 13202 and 14337 depend on the record's Zeile_abgerechnet
 * flag, and stores other than creates first apply the record's filter to its handle.
 */
using System;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class MonthRecordExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType => typeof (MonthRecord);

        public override void OnCompleteContextGraph(RequestContext requestContext, IRepository repository)
        {
            // Read and delete requests keep the graph as sent; only the other modes get the extra
            // Employee element.
            if ((requestContext.RequestMode & (RequestModes.Read | RequestModes.Delete)) != 0)
                return;

            var monthRecordType = typeof (MonthRecord);
            var monthRecord = repository.GetSingularContent(monthRecordType);
            var propertyInfo = monthRecordType.GetProperty(nameof(MonthRecord.PersonnelNumber));
            if (propertyInfo == null)
                throw new TechnicalException(GeneralConstants.Messages.MandatoryFieldIsMissing(nameof(MonthRecord.PersonnelNumber)));
            // The personnel number is taken by reflection from the singular MonthRecord content of
            // the repository, so it must already be there when the graph is completed.
            var personnelNumber = propertyInfo.GetValue(monthRecord);
            if (personnelNumber == null)
                throw new TechnicalException(GeneralConstants.Messages.MandatoryFieldIsMissing(propertyInfo.Name));

            var monthRecordIndex = requestContext.ContextGraph.FindIndex(a => a.DataType == monthRecordType);
            // The Employee element's filter id is the personnel number's string form, and
            // inserting at the MonthRecord index plus one places it directly behind the
            // MonthRecord element.
            var contextGraphElement = new ContextGraphElement(typeof(Employee), personnelNumber.ToString());
            requestContext.ContextGraph.Insert(monthRecordIndex + 1, contextGraphElement);
        }

        public override void OnCompleteValueDictionary(RequestContext requestContext)
        {
            var client = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Client));
            string monthOfEmergenceString;

            if (client == null)
                throw new TechnicalException(GeneralConstants.Messages.HierarchyElementNotFound(typeof(Client)));

            var accountingMonth = Abrechnungsdatum.CreateInstance();
            // The accounting month is fetched before field 14338 is checked, so a missing Client
            // element throws even when no month of emergence was sent.
            requestContext.CielMainService.ErmittleAktAbrDatum(client.PersAggHandle, accountingMonth);

            object monthOfEmergenceObject;
            if (!requestContext.ValueDictionary.TryGetValue(14338, out monthOfEmergenceObject))
                return;

            DateTime parsedMonthOfEmergence;
            // The 14338 entry is cast to string, so a non-string value throws
            // InvalidCastException; a string that does not convert raises a ConceptualException.
            if (!BusinessSubjects.LugBaseBusinessSubject.ConvertApiStringToMonthOfEmergence((string) monthOfEmergenceObject, out parsedMonthOfEmergence))
                throw new ConceptualException(GeneralConstants.Messages.MandatoryFieldIsMissing(nameof(MonthRecord.MonthOfEmergence)));

            DateTime minDateTime;
            if (accountingMonth.IsDefined())
            {
                // When CompareDatesByMonth returns 1 the parsed month of emergence is taken; any
                // other result keeps the accounting month.
                minDateTime = BusinessSubjects.LugBaseBusinessSubject.CompareDatesByMonth(accountingMonth.Value(), parsedMonthOfEmergence) == 1
                                  ? parsedMonthOfEmergence
                                  : accountingMonth.Value();
            }
            else
            {
                throw new ConceptualException(GeneralConstants.Messages.UnknownExceptionCause("The client does not contain a valid accounting month."));
            }

            accountingMonth.Assign(minDateTime);
            // The chosen month is assigned back into accountingMonth so it can be formatted with
            // the eScreen output format as the string written to Abr_Datum.
            accountingMonth.ConvToOFL(out monthOfEmergenceString,  TLOutputFormat.EDevice.eScreen);

            var monthRecord = requestContext.BusinessObjectHierarchy.GetElementByType(typeof (MonthRecord));
            if (monthRecord == null)
                throw new TechnicalException(GeneralConstants.Messages.HierarchyElementNotFound(typeof (MonthRecord)));

            requestContext.CielMainService.SetAttribute(monthRecord.PersAggHandle, "Abr_Datum", monthOfEmergenceString,
                                                        OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.STRENGTH_1));
            // Field 50004 is added only on this path, that is, only when 14338 was present and
            // Abr_Datum was set.
            requestContext.ValueDictionary.Add(50004, "torderel_connect", "origin");
        }

        public override object OnSetProperty(RequestContext requestContext, int propertyFieldId, object value)
        {
            // For fields 13202 and 14337 the value is suppressed by returning null when
            // Zeile_abgerechnet reads exactly "N"; any other content, including null, lets the
            // value through unchanged.
            if (propertyFieldId == 13202 || propertyFieldId == 14337)
            {
                var monthRecord = requestContext.BusinessObjectHierarchy.GetElementByType(typeof (MonthRecord));
                string rowSettledOff;
                requestContext.CielMainService.GetAttribute(monthRecord.PersAggHandle, "Zeile_abgerechnet", out rowSettledOff);
                if (string.Equals(rowSettledOff, "N"))
                    return null;
            }

            return value;
        }

        public override void BeforeStoreBusinessObject(RequestContext requestContext)
        {
            // For every mode without the Create bit the record's Filter is selected on its handle.
            // GenericRead calls this hook once before its SelectNext loop, so the filter governs
            // which rows are read.
            if ((requestContext.RequestMode & RequestModes.Create) != 0)
                return;

            var monthRecord = requestContext.BusinessObjectHierarchy.GetElementByType(BusinessObjectType);
            requestContext.CielMainService.SelectFilter(monthRecord.PersAggHandle, monthRecord.Filter);
        }
    }
}
