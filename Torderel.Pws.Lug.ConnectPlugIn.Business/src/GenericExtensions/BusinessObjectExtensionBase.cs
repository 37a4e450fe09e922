/*
 * Base for the per-business-object hooks. Each subclass names its business object type and
 * overrides only the callbacks it needs. The defaults do nothing, pass values through unchanged,
 * or add a newly created data transfer object to the result list. CompareIdFromBodyWithEmployeeId
 * is a shared update check for objects addressed through their employee.
 */
using System;
using Torderel.Connect.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Framework.ServiceBus;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    /// <summary>
    /// Represents a general extension for a business object.
    /// </summary>
    internal abstract class BusinessObjectExtensionBase
    {
        public abstract Type BusinessObjectType { get; }


        public virtual void OnCompleteValueDictionary(RequestContext requestContext)
        {
            // callback point.
        }

        public virtual void OnCompleteContextGraph(RequestContext requestContext, IRepository repository)
        {
            // callback point.
        }

        public virtual void OnCompleteBusinessHierarchy(RequestContext requestContext)
        {
            // callback point.
        }

        /// <summary>
        /// Returning the value unchanged keeps the incoming value; an override can substitute a
        /// different one for this field id.
        /// </summary>
        public virtual object OnSetProperty(RequestContext requestContext, int propertyFieldId, object value)
        {
            // callback point.
            return value;
        }

        public virtual void OnDataTransferObjectCreated(RequestContext requestContext, ServiceBusObject dataTransferObject)
        {
            // An override that does not call the base method keeps the object out of ResultList.
            requestContext.ResultList.Add(dataTransferObject);
        }

        public virtual void BeforeStoreBusinessObject(RequestContext requestContext)
        {
            // callback point.
        }

        protected void CompareIdFromBodyWithEmployeeId(RequestContext requestContext)
        {
            // Only update requests are compared; all other modes return without checking.
            if (!requestContext.RequestMode.HasFlag(RequestModes.Update))
            {
                return;
            }

            var filterId = requestContext.ContextGraph.GetElementByType(BusinessObjectType)?.FilterId;
            if (filterId == null)
            {
                // A missing element and a null filter id are both reported as a missing "id"
                // field.
                throw new ConceptualException(GeneralConstants.Messages.MandatoryFieldIsMissing("id"));
            }

            var employeeFilterId = requestContext.ContextGraph.GetElementByType(typeof(Employee))?.FilterId;
            if (employeeFilterId == null)
            {
                // The employee side reports the same missing "id" message as the object side.
                throw new ConceptualException(GeneralConstants.Messages.MandatoryFieldIsMissing("id"));
            }

            // The comparison is ordinal after trimming leading zeros, so "00042" equals "42" but
            // "42" does not equal "420"; "000" and "0" both trim to an empty string and count as
            // equal.
            if (string.CompareOrdinal(filterId.TrimStart('0'), employeeFilterId.TrimStart('0')) != 0)
            {
                throw new ConceptualException(GeneralConstants.Messages.IdMismatch(typeof(Employee).Name, BusinessObjectType.Name, employeeFilterId, filterId));
            }
        }
    }
}
