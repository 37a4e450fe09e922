/*
 * Moves the employee addressing of a taxation request onto the Taxation element itself.
 */
using System;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class TaxationExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType => typeof(Taxation);

        /// <summary>
        /// After the base id check, the Employee element's filter id is read before that element is
        /// removed and becomes the filter id of the replacement Taxation element. An Employee
        /// element must be present in the graph.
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
