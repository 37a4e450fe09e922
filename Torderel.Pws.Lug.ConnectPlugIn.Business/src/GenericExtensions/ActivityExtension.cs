/*
 * Rewrites the context graph for Activity requests in the same way as for accounts. It checks on
 * update that the Activity id matches the employee id. It then removes the employee element and
 * replaces the Activity element with one keyed by the employee's filter id.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Framework.ServiceBus;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    /// <summary>
    /// <see cref="BusinessObjectExtensionBase"/> for Constract <see cref="Contracts.Business.Activity"/>.
    /// </summary>
    internal sealed class ActivityExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType => typeof(Contracts.Business.Activity);

        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
        public override void OnCompleteContextGraph(RequestContext requestContext, IRepository repository)
        {
            // Compares ids while both elements are still in the graph; only update requests are
            // checked.
            CompareIdFromBodyWithEmployeeId(requestContext);

            // Employee is a mediator business object. There is no need for an employee filter key within the request.
            var employeeElement = requestContext.ContextGraph.GetElementByType(typeof(Employee));
            // The graph must contain an Employee element here, otherwise this line throws
            // NullReferenceException.
            var filterId = employeeElement.FilterId;

            requestContext.ContextGraph.RemoveElementByType(typeof(Employee));

            var replaceElement = new ContextGraphElement(BusinessObjectType, filterId);
            // The Activity element now carries the employee's filter id in place of its own.
            requestContext.ContextGraph.ReplaceElementByType(BusinessObjectType, replaceElement);
        }
    }
}
