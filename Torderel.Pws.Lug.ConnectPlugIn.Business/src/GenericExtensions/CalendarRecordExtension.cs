/*
 * Adjusts CalendarRecord requests around the client's current Abrechnungsdatum and the record's
 * stored Tag and Zuordnungsmonat attributes. For requests that are neither reads nor deletes,
 * OnCompleteContextGraph adds an Employee element, built from the record's PersonnelNumber, to the
 * context graph. OnCompleteValueDictionary picks the month written to GueltigAbMonat and splits
 * the incoming date under 14342 into a day and a month text. On update it rejects any change of
 * that date. OnSetProperty works the other way: it rebuilds a full Date from an API month string
 * and the stored Tag.
 */
using System;
using System.Globalization;
using System.Reflection;
using Torderel.Framework.MicroKernel;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.DT;
using Torderel.Pws.Lug.Wrap.OM;
using Torderel.Pws.Lug.Wrap.TL;
using Date = Torderel.Connect.Contracts.Date;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
	internal sealed class CalendarRecordExtension : BusinessObjectExtensionBase
	{
		public override Type BusinessObjectType
		{
			get
			{
				return typeof(CalendarRecord);
			}
		}

		public override void OnCompleteContextGraph(RequestContext requestContext, IRepository repository)
		{
			// RequestMode is tested as flags, so the Employee element is added only when neither
			// the Read bit nor the Delete bit is set.
			if ((requestContext.RequestMode & (RequestModes.Read | RequestModes.Delete)) == 0)
			{
				Type type = typeof(CalendarRecord);
				BusinessObject calendarRecord = repository.GetSingularContent(type);
				// The personnel number is read by reflection. A missing property and a null value
				// both end in a TechnicalException before the graph is changed.
				PropertyInfo property = type.GetProperty("PersonnelNumber");
				if (property == null)
				{
					throw new TechnicalException(GeneralConstants.Messages.MandatoryFieldIsMissing("PersonnelNumber"));
				}
				object personnelNumber = property.GetValue(calendarRecord);
				if (personnelNumber == null)
				{
					throw new TechnicalException(GeneralConstants.Messages.MandatoryFieldIsMissing(property.Name));
				}
				// The Employee element goes directly after the CalendarRecord element. If
				// FindIndex finds none it returns -1, and the insert then lands at index 0.
				int calendarRecordIndex = requestContext.ContextGraph.FindIndex((ContextGraphElement ge) => ge.DataType == type);
				ContextGraphElement employeeElement = new ContextGraphElement(typeof(Employee), personnelNumber.ToString());
				requestContext.ContextGraph.Insert(calendarRecordIndex + 1, employeeElement);
			}
		}

		public override void OnCompleteValueDictionary(RequestContext requestContext)
		{
			BusinessObjectHierarchyElement clientElement = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Client));
			Abrechnungsdatum abrechnungsdatum = Abrechnungsdatum.CreateInstance();
			if (clientElement == null)
			{
				throw new TechnicalException(GeneralConstants.Messages.HierarchyElementNotFound(typeof(Client)));
			}
			// ErmittleAktAbrDatum fills abrechnungsdatum from the client's PersAgg handle, so it
			// must run before IsDefined and Value are read below.
			requestContext.CielMainService.ErmittleAktAbrDatum(clientElement.PersAggHandle, abrechnungsdatum);
			object dateOfEmergenceObject;
			// Without an entry under 14342 the method stops here, which skips GueltigAbMonat, the
			// value split and the update check.
			if (requestContext.ValueDictionary.TryGetValue(14342, out dateOfEmergenceObject))
			{
				Date date = (Date)dateOfEmergenceObject;
				DateTime validFromMonth;
				if (abrechnungsdatum.IsDefined())
				{
					// When CompareDatesByMonth returns 1 for this pair, the incoming date is used;
					// any other result falls back to the Abrechnungsdatum. The chosen value is
					// assigned back into abrechnungsdatum so that it can be formatted as OFL
					// edit-field text.
					validFromMonth = ((LugBaseBusinessSubject.CompareDatesByMonth(abrechnungsdatum.Value(), (DateTime)date) == 1) ? (DateTime)date : abrechnungsdatum.Value());
				}
				else
				{
					throw new ConceptualException(GeneralConstants.Messages.UnknownExceptionCause("The client does not contain a valid accounting month."));
				}
				abrechnungsdatum.Assign(validFromMonth);
				string validFromMonthText;
				abrechnungsdatum.ConvToOFL(out validFromMonthText, TLOutputFormat.EDevice.eEditFeld);
				BusinessObjectHierarchyElement calendarRecordElement = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(CalendarRecord));
				if (calendarRecordElement != null)
				{
					// GueltigAbMonat is set on the CalendarRecord handle with full check
					// intensity.
					requestContext.CielMainService.SetAttribute(calendarRecordElement.PersAggHandle, "GueltigAbMonat", validFromMonthText, OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.eFull));
				}
				else
				{
					throw new TechnicalException(GeneralConstants.Messages.HierarchyElementNotFound(typeof(CalendarRecord)));
				}
				// A date on the 9th of a month stores 9 as a short under 14343, and its year and
				// month replace the 14342 entry as invariant yyyy-MM text. The re-add runs only if
				// RemoveElement reports that the old entry was removed.
				requestContext.ValueDictionary.Add(14343, (short)date.Day, "date_of_emergence");
				if (requestContext.ValueDictionary.RemoveElement(14342))
				{
					requestContext.ValueDictionary.Add(14342, date.ToString("yyyy-MM", CultureInfo.InvariantCulture), "date_of_emergence");
				}
				// On update, the Zuordnungsmonat and Tag already stored on the REST resource
				// element are read back, and together they must rebuild exactly the incoming date.
				if ((requestContext.RequestMode & RequestModes.Update) != 0)
				{
					BusinessObjectHierarchyElement restResourceElement = requestContext.BusinessObjectHierarchy.GetRestResourceElement();
					string storedDay;
					requestContext.CielMainService.GetAttribute(restResourceElement.PersAggHandle, "Tag", out storedDay);
					string storedMonth;
					requestContext.CielMainService.GetAttribute(restResourceElement.PersAggHandle, "Zuordnungsmonat", out storedMonth);
					DateTime storedMonthDate;
					if (!LugBaseBusinessSubject.ConvertLugOflStringToMonthOfEmergence(storedMonth, out storedMonthDate))
					{
						throw new TechnicalException(GeneralConstants.Messages.CannotReadExistingData("date_of_emergence"));
					}
					int day;
					if (!int.TryParse(storedDay, NumberStyles.Integer, CultureInfo.InvariantCulture, out day))
					{
						throw new TechnicalException(GeneralConstants.Messages.CannotReadExistingData("date_of_emergence"));
					}
					// new DateTime throws ArgumentOutOfRangeException when the stored Tag does not
					// exist in that month, for example 31 in a 30-day month.
					DateTime storedDate = new DateTime(storedMonthDate.Year, storedMonthDate.Month, day);
					// Any difference from the stored date is a ConceptualException, so an update
					// cannot move the record to another date.
					if ((DateTime)date != storedDate)
					{
						throw new ConceptualException(GeneralConstants.Messages.DateOfEmergenceChanged);
					}
				}
			}
		}

		/// <summary>
		/// Returns the value to store for a property field. Fields not matched below pass through
		/// unchanged.
		/// </summary>
		public override object OnSetProperty(RequestContext requestContext, int propertyFieldId, object value)
		{
			if (propertyFieldId == 50201 || propertyFieldId == 50205)
			{
				BusinessObjectHierarchyElement calendarRecordElement = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(CalendarRecord));
				string isSettled;
				// For 50201 and 50205, an IstAbgerechnet value equal to "N" (ordinal,
				// case-sensitive) makes the method return null instead of the value.
				requestContext.CielMainService.GetAttribute(calendarRecordElement.PersAggHandle, "IstAbgerechnet", out isSettled);
				if (string.Equals(isSettled, "N"))
				{
					return null;
				}
			}
			// For 13220 and 14342 the value must be a string that
			// ConvertApiStringToMonthOfEmergence accepts. Its year and month are joined with the
			// stored Tag, so an API month plus a Tag of 9 becomes the 9th of that month.
			if (propertyFieldId == 13220 || propertyFieldId == 14342)
			{
				BusinessObjectHierarchyElement calendarRecordElement = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(CalendarRecord));
				string storedDay;
				requestContext.CielMainService.GetAttribute(calendarRecordElement.PersAggHandle, "Tag", out storedDay);
				DateTime monthOfEmergence;
				if (!LugBaseBusinessSubject.ConvertApiStringToMonthOfEmergence((string)value, out monthOfEmergence))
				{
					throw new TechnicalException(GeneralConstants.Messages.CannotReadExistingData("date_of_emergence"));
				}
				int day;
				if (!int.TryParse(storedDay, NumberStyles.Integer, CultureInfo.InvariantCulture, out day))
				{
					throw new TechnicalException(GeneralConstants.Messages.CannotReadExistingData("date_of_emergence"));
				}
				value = (Date)new DateTime(monthOfEmergence.Year, monthOfEmergence.Month, day);
			}
			return value;
		}
	}
}
