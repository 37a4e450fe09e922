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
				BusinessObject singularContent = repository.GetSingularContent(type);
				// The personnel number is read by reflection. A missing property and a null value
				// both end in a TechnicalException before the graph is changed.
				PropertyInfo property = type.GetProperty("PersonnelNumber");
				if (property == null)
				{
					throw new TechnicalException(GeneralConstants.Messages.MandatoryFieldIsMissing("PersonnelNumber"));
				}
				object obj = property.GetValue(singularContent);
				if (obj == null)
				{
					throw new TechnicalException(GeneralConstants.Messages.MandatoryFieldIsMissing(property.Name));
				}
				// The Employee element goes directly after the CalendarRecord element. If
				// FindIndex finds none it returns -1, and the insert then lands at index 0.
				int num = requestContext.ContextGraph.FindIndex((ContextGraphElement ge) => ge.DataType == type);
				ContextGraphElement item = new ContextGraphElement(typeof(Employee), obj.ToString());
				requestContext.ContextGraph.Insert(num + 1, item);
			}
		}

		public override void OnCompleteValueDictionary(RequestContext requestContext)
		{
			BusinessObjectHierarchyElement elementByType = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(Client));
			Abrechnungsdatum abrechnungsdatum = Abrechnungsdatum.CreateInstance();
			if (elementByType == null)
			{
				throw new TechnicalException(GeneralConstants.Messages.HierarchyElementNotFound(typeof(Client)));
			}
			// ErmittleAktAbrDatum fills abrechnungsdatum from the client's PersAgg handle, so it
			// must run before IsDefined and Value are read below.
			requestContext.CielMainService.ErmittleAktAbrDatum(elementByType.PersAggHandle, abrechnungsdatum);
			object obj;
			// Without an entry under 14342 the method stops here, which skips GueltigAbMonat, the
			// value split and the update check.
			if (requestContext.ValueDictionary.TryGetValue(14342, out obj))
			{
				Date date = (Date)obj;
				DateTime result;
				if (abrechnungsdatum.IsDefined())
				{
					// When CompareDatesByMonth returns 1 for this pair, the incoming date is used;
					// any other result falls back to the Abrechnungsdatum. The chosen value is
					// assigned back into abrechnungsdatum so that it can be formatted as OFL
					// edit-field text.
					result = ((LugBaseBusinessSubject.CompareDatesByMonth(abrechnungsdatum.Value(), (DateTime)date) == 1) ? (DateTime)date : abrechnungsdatum.Value());
				}
				else
				{
					throw new ConceptualException(GeneralConstants.Messages.UnknownExceptionCause("The client does not contain a valid accounting month."));
				}
				abrechnungsdatum.Assign(result);
				string stringValue;
				abrechnungsdatum.ConvToOFL(out stringValue, TLOutputFormat.EDevice.eEditFeld);
				BusinessObjectHierarchyElement elementByType2 = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(CalendarRecord));
				if (elementByType2 != null)
				{
					// GueltigAbMonat is set on the CalendarRecord handle with full check
					// intensity.
					requestContext.CielMainService.SetAttribute(elementByType2.PersAggHandle, "GueltigAbMonat", stringValue, OMCheckIntensity.CreateInstance(OMCheckIntensity.ECheckIntensity.eFull));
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
					string value;
					requestContext.CielMainService.GetAttribute(restResourceElement.PersAggHandle, "Tag", out value);
					string value2;
					requestContext.CielMainService.GetAttribute(restResourceElement.PersAggHandle, "Zuordnungsmonat", out value2);
					DateTime dateTime;
					if (!LugBaseBusinessSubject.ConvertLugOflStringToMonthOfEmergence(value2, out dateTime))
					{
						throw new TechnicalException(GeneralConstants.Messages.CannotReadExistingData("date_of_emergence"));
					}
					int num;
					if (!int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out num))
					{
						throw new TechnicalException(GeneralConstants.Messages.CannotReadExistingData("date_of_emergence"));
					}
					// new DateTime throws ArgumentOutOfRangeException when the stored Tag does not
					// exist in that month, for example 31 in a 30-day month.
					DateTime t = new DateTime(dateTime.Year, dateTime.Month, num);
					// Any difference from the stored date is a ConceptualException, so an update
					// cannot move the record to another date.
					if ((DateTime)date != t)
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
				BusinessObjectHierarchyElement elementByType = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(CalendarRecord));
				string value2;
				// For 50201 and 50205, an IstAbgerechnet value equal to "N" (ordinal,
				// case-sensitive) makes the method return null instead of the value.
				requestContext.CielMainService.GetAttribute(elementByType.PersAggHandle, "IstAbgerechnet", out value2);
				if (string.Equals(value2, "N"))
				{
					return null;
				}
			}
			// For 13220 and 14342 the value must be a string that
			// ConvertApiStringToMonthOfEmergence accepts. Its year and month are joined with the
			// stored Tag, so an API month plus a Tag of 9 becomes the 9th of that month.
			if (propertyFieldId == 13220 || propertyFieldId == 14342)
			{
				BusinessObjectHierarchyElement elementByType2 = requestContext.BusinessObjectHierarchy.GetElementByType(typeof(CalendarRecord));
				string value3;
				requestContext.CielMainService.GetAttribute(elementByType2.PersAggHandle, "Tag", out value3);
				DateTime dateTime;
				if (!LugBaseBusinessSubject.ConvertApiStringToMonthOfEmergence((string)value, out dateTime))
				{
					throw new TechnicalException(GeneralConstants.Messages.CannotReadExistingData("date_of_emergence"));
				}
				int num;
				if (!int.TryParse(value3, NumberStyles.Integer, CultureInfo.InvariantCulture, out num))
				{
					throw new TechnicalException(GeneralConstants.Messages.CannotReadExistingData("date_of_emergence"));
				}
				value = (Date)new DateTime(dateTime.Year, dateTime.Month, num);
			}
			return value;
		}
	}
}
