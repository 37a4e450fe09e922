/*
 * Rewrites the request's context graph for Account requests. On update it first requires the
 * Account id to equal the employee id. It then removes the employee element and puts an Account
 * element in its place carrying the employee's filter id, so the Account is looked up by the
 * employee key alone.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;
using Torderel.Framework.ServiceBus;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    /// <summary>
    /// <see cref="BusinessObjectExtensionBase"/> for Constract <see cref="Contracts.Business.Account"/>.
    /// </summary>
    internal sealed class AccountExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType => typeof(Contracts.Business.Account);

        [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
        public override void OnCompleteContextGraph(RequestContext requestContext, IRepository repository)
        {
            // Must run before the employee element is removed, because it reads both ids; outside
            // updates it does nothing.
            CompareIdFromBodyWithEmployeeId(requestContext);

            // Account Address is an 1:1 relation. There is no need for a filter key within the request.
            var employeeElement = requestContext.ContextGraph.GetElementByType(typeof(Employee));
            // Dereferenced without a check, so the graph must already hold an Employee element or
            // this throws NullReferenceException.
            var filterId = employeeElement.FilterId;

            requestContext.ContextGraph.RemoveElementByType(typeof(Employee));

            var replaceElement = new ContextGraphElement(BusinessObjectType, filterId);
            // The new element uses the employee's filter id, so any Account filter id from the
            // request is replaced.
            requestContext.ContextGraph.ReplaceElementByType(BusinessObjectType, replaceElement);
        }
    }
}
