/*
 * Rewrites the context graph for Address requests. On update the Address id must match the
 * employee id. The employee element is then removed and the Address element is replaced with one
 * that carries the employee's filter id, so the address is reached through its employee.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Framework.ServiceBus;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    /// <summary>
    /// <see cref="BusinessObjectExtensionBase"/> for Constract Address.
    /// </summary>
    internal sealed class AddressExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType => typeof(Contracts.Business.Address);

        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
        public override void OnCompleteContextGraph(RequestContext requestContext, IRepository repository)
        {
            // Runs first, since the employee element it compares against is removed below.
            CompareIdFromBodyWithEmployeeId(requestContext);

            // Address is an 1:1 relation. There is no need for a filter key within the request.
            var employeeElement = requestContext.ContextGraph.GetElementByType(typeof(Employee));
            // Requires an Employee element in the graph; without one this throws
            // NullReferenceException.
            var filterId = employeeElement.FilterId;

            requestContext.ContextGraph.RemoveElementByType(typeof(Employee));

            var replaceElement = new ContextGraphElement(BusinessObjectType, filterId);
            // The Address element is replaced and keyed by the employee's filter id.
            requestContext.ContextGraph.ReplaceElementByType(BusinessObjectType, replaceElement);
        }
    }
}
