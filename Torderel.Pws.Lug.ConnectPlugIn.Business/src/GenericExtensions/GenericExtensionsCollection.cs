/*
 * Routes the connector's hooks to the extensions registered for a PersAgg class id or a business
 * object type, always passing the one RequestContext given at construction. The constructor fills
 * two lookup tables. Every public method looks up its key and calls the matching extension. With
 * no match it applies a default instead: it calls the supplied filter delegate, returns the value
 * unchanged, answers false, adds the object to the result list, or does nothing.
 */
using System;
using System.Collections.Generic;
using Torderel.Connect.Contracts;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.Wrap.CIEL;
using Torderel.Pws.Lug.Wrap.MOFL;
using Torderel.Pws.Lug.Wrap.TL;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
	internal sealed class GenericExtensionsCollection
	{
		/// <summary>
		/// Fixed at construction, so every dispatch of this instance shares the same request
		/// context.
		/// </summary>
		private RequestContext RequestContext { get; }

		/// <summary>
		/// Extensions keyed by ClassId, at most one per class id.
		/// </summary>
		private readonly IDictionary<int, PersAggExtensionBase> persAggExtensions = new Dictionary<int, PersAggExtensionBase>();

		/// <summary>
		/// Extensions keyed by BusinessObjectType, at most one per type.
		/// </summary>
		private readonly IDictionary<Type, BusinessObjectExtensionBase> businessObjectExtensions = new Dictionary<Type, BusinessObjectExtensionBase>();

		/// <summary>
		/// Registration order does not change dispatch. However, two extensions reporting the same
		/// ClassId or BusinessObjectType make Dictionary.Add throw ArgumentException here, and the
		/// collection is never built.
		/// </summary>
		public GenericExtensionsCollection(RequestContext requestContext)
		{
			this.RequestContext = requestContext;
			this.RegisterPersAggExtension(new MandantExtension());
			this.RegisterPersAggExtension(new MitarbeiterExtension());
			this.RegisterPersAggExtension(new BewegungsdatenzeileExtension());
			this.RegisterPersAggExtension(new BeschaeftigungszeitraumExtension());
			this.RegisterPersAggExtension(new BlKalenderbuchungExtension());
			this.RegisterPersAggExtension(new AusbildungsverhaeltnisseExtension());
			this.RegisterPersAggExtension(new MaAuswahlViewExtension());
			this.RegisterPersAggExtension(new FestbeabzugExtension());
			this.RegisterBusinessObjectExtension(new MonthRecordExtension());
			this.RegisterBusinessObjectExtension(new CalendarRecordExtension());
			this.RegisterBusinessObjectExtension(new ClientExtension());
			this.RegisterBusinessObjectExtension(new PersonalDataExtension());
			this.RegisterBusinessObjectExtension(new AddressExtension());
			this.RegisterBusinessObjectExtension(new AccountExtension());
			this.RegisterBusinessObjectExtension(new VocationalTrainingExtension());
			this.RegisterBusinessObjectExtension(new EmplyomentPeriodExtension());
			this.RegisterBusinessObjectExtension(new HourlyWageExtension());
			this.RegisterBusinessObjectExtension(new SocialInsuranceExtension());
			this.RegisterBusinessObjectExtension(new TaxCardExtension());
			this.RegisterBusinessObjectExtension(new TaxationExtension());
			this.RegisterBusinessObjectExtension(new VacationEntitlementExtension());
			this.RegisterBusinessObjectExtension(new ActivityExtension());
			this.RegisterBusinessObjectExtension(new PrivateInsuranceExtension());
			this.RegisterBusinessObjectExtension(new VoluntaryInsuranceExtension());
		}

		private void RegisterPersAggExtension(PersAggExtensionBase extension)
		{
			this.persAggExtensions.Add(extension.ClassId, extension);
		}

		private void RegisterBusinessObjectExtension(BusinessObjectExtensionBase extension)
		{
			this.businessObjectExtensions.Add(extension.BusinessObjectType, extension);
		}

		/// <summary>
		/// Without a registered extension the delegate builds the filter. With one, the extension
		/// receives the delegate and decides whether to call it; MandantExtension and
		/// MitarbeiterExtension never call it.
		/// </summary>
		public string CreateSelectFilter(int classId, string filterId, Func<string> defaultCreateFilter)
		{
			PersAggExtensionBase persAggExtensionBase;
			string result;
			if (this.persAggExtensions.TryGetValue(classId, out persAggExtensionBase))
			{
				result = persAggExtensionBase.CreateSelectFilter(this.RequestContext, filterId, defaultCreateFilter);
			}
			else
			{
				result = defaultCreateFilter();
			}
			return result;
		}

		/// <summary>
		/// Dispatches the same way as CreateSelectFilter, but for filters on sub PersAggs below
		/// currentHandle.
		/// </summary>
		public string CreateSelectFilterSubPersAgg(int classId, CDLCIEL_HandleAggHandle currentHandle, Func<string> defaultCreateFilterSubPersAgg)
		{
			PersAggExtensionBase persAggExtensionBase;
			string result;
			if (this.persAggExtensions.TryGetValue(classId, out persAggExtensionBase))
			{
				result = persAggExtensionBase.CreateSelectFilterSubPersAgg(this.RequestContext, currentHandle, defaultCreateFilterSubPersAgg);
			}
			else
			{
				result = defaultCreateFilterSubPersAgg();
			}
			return result;
		}

		/// <summary>
		/// This hook and the other void hooks below do nothing when no extension is registered for
		/// the key.
		/// </summary>
		public void OnCompleteContextGraph(Type businessObjectType, IRepository repository)
		{
			BusinessObjectExtensionBase businessObjectExtensionBase;
			if (this.businessObjectExtensions.TryGetValue(businessObjectType, out businessObjectExtensionBase))
			{
				businessObjectExtensionBase.OnCompleteContextGraph(this.RequestContext, repository);
			}
		}

		/// <summary>
		/// The extension may replace members of parameter before the handle is created, as
		/// MaAuswahlViewExtension does with PersAggFilter.
		/// </summary>
		public void BeforeCreateNewPersAggHandle(int classId, BeforeCreateNewPersAggHandleParams parameter)
		{
			PersAggExtensionBase persAggExtensionBase;
			if (this.persAggExtensions.TryGetValue(classId, out persAggExtensionBase))
			{
				persAggExtensionBase.BeforeCreateNewPersAggHandle(this.RequestContext, parameter);
			}
		}

		public void AfterCreateNewPersAggHandle(int classId, CDLCIEL_HandleAggHandle handle)
		{
			PersAggExtensionBase persAggExtensionBase;
			if (this.persAggExtensions.TryGetValue(classId, out persAggExtensionBase))
			{
				persAggExtensionBase.AfterCreateNewPersAggHandle(this.RequestContext, handle);
			}
		}

		public void OnCompleteValueDictionary(Type businessObjectType)
		{
			BusinessObjectExtensionBase businessObjectExtensionBase;
			if (this.businessObjectExtensions.TryGetValue(businessObjectType, out businessObjectExtensionBase))
			{
				businessObjectExtensionBase.OnCompleteValueDictionary(this.RequestContext);
			}
		}

		public void OnCompleteBusinessHierarchy(Type businessObjectType)
		{
			BusinessObjectExtensionBase businessObjectExtensionBase;
			if (this.businessObjectExtensions.TryGetValue(businessObjectType, out businessObjectExtensionBase))
			{
				businessObjectExtensionBase.OnCompleteBusinessHierarchy(this.RequestContext);
			}
		}

		/// <summary>
		/// Unregistered types pass the value through unchanged. A registered extension's return
		/// value replaces it, and for CalendarRecordExtension that value can be null.
		/// </summary>
		public object OnSetProperty(Type businessObjectType, int propertyFieldId, object value)
		{
			BusinessObjectExtensionBase businessObjectExtensionBase;
			object result;
			if (this.businessObjectExtensions.TryGetValue(businessObjectType, out businessObjectExtensionBase))
			{
				result = businessObjectExtensionBase.OnSetProperty(this.RequestContext, propertyFieldId, value);
			}
			else
			{
				result = value;
			}
			return result;
		}

		public void BeforeStoreBusinessObject(Type businessObjectType)
		{
			BusinessObjectExtensionBase businessObjectExtensionBase;
			if (this.businessObjectExtensions.TryGetValue(businessObjectType, out businessObjectExtensionBase))
			{
				businessObjectExtensionBase.BeforeStoreBusinessObject(this.RequestContext);
			}
		}

		/// <summary>
		/// Once an extension is registered, adding the object to ResultList becomes that
		/// extension's job. ClientExtension and HourlyWageExtension add only some objects, so the
		/// rest are dropped from the results.
		/// </summary>
		public void OnDataTransferObjectCreated(Type businessObjectType, ServiceBusObject dataTransferObject)
		{
			BusinessObjectExtensionBase businessObjectExtensionBase;
			if (this.businessObjectExtensions.TryGetValue(businessObjectType, out businessObjectExtensionBase))
			{
				businessObjectExtensionBase.OnDataTransferObjectCreated(this.RequestContext, dataTransferObject);
			}
			else
			{
				this.RequestContext.ResultList.Add(dataTransferObject);
			}
		}

		/// <summary>
		/// Returns false when no extension is registered; the &amp;&amp; then skips the extension
		/// call.
		/// </summary>
		public bool IsEnumLikeClientSetting(int classId, int fieldId, object propertyValue)
		{
			PersAggExtensionBase persAggExtensionBase;
			return this.persAggExtensions.TryGetValue(classId, out persAggExtensionBase) && persAggExtensionBase.IsEnumLikeClientSetting(this.RequestContext, fieldId, propertyValue);
		}

		/// <summary>
		/// Returns propertyValue unchanged when no extension is registered for the class id.
		/// </summary>
		public string GetEnumLikeClientSetting(int classId, int fieldId, string propertyValue)
		{
			PersAggExtensionBase persAggExtensionBase;
			string result;
			if (this.persAggExtensions.TryGetValue(classId, out persAggExtensionBase))
			{
				result = persAggExtensionBase.GetEnumLikeClientSetting(this.RequestContext, fieldId, propertyValue);
			}
			else
			{
				result = propertyValue;
			}
			return result;
		}
	}
}
