/*
 * Moves the employee addressing of a personal data request onto the PersonalData element itself.
 */
using System;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class PersonalDataExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType => typeof(PersonalData);

        /// <summary>
        /// After the base id check, the Employee element's filter id is read before that element is
        /// removed and becomes the filter id of the replacement PersonalData element. The graph
        /// must contain an Employee element, since its FilterId is read directly.
        /// </summary>
        public override void OnCompleteContextGraph(RequestContext requestContext, IRepository repository)
        {
            CompareIdFromBodyWithEmployeeId(requestContext);
            var filterId = requestContext.ContextGraph.GetElementByType(typeof(Employee)).FilterId;
            requestContext.ContextGraph.RemoveElementByType(typeof(Employee));

            var element = new ContextGraphElement(BusinessObjectType, filterId);
            requestContext.ContextGraph.ReplaceElementByType(BusinessObjectType, element);
        }
    }
}
