/*
 * Ties private insurance requests to their employee: updates address the insurance element with an
 * empty filter id, and each created transfer object takes the Employee element's filter id as its
 * Id.
 */
using System;
using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class PrivateInsuranceExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType => typeof(PrivateInsurance);

        public override void OnCompleteContextGraph(RequestContext requestContext, IRepository repository)
        {
            CompareIdFromBodyWithEmployeeId(requestContext);
            // The Employee element stays in the graph, which OnDataTransferObjectCreated needs in
            // order to look up the id.
            if ((requestContext.RequestMode & RequestModes.Update) != 0)
                requestContext.ContextGraph.ReplaceElementByType(BusinessObjectType, new ContextGraphElement(BusinessObjectType, string.Empty));
        }

        public override void OnDataTransferObjectCreated(RequestContext requestContext, ServiceBusObject dataTransferObject)
        {
            // Objects of another type, or a graph without a non-empty Employee filter id, return
            // early and are never handed to the base handler.
            if (!(dataTransferObject is PrivateInsurance currentPrivateInsurance))
                return;
            var employeeId = requestContext.ContextGraph.GetElementByType(typeof(Employee))?.FilterId;
            if (string.IsNullOrEmpty(employeeId))
                return;
            currentPrivateInsurance.Id = employeeId;
            base.OnDataTransferObjectCreated(requestContext, currentPrivateInsurance);
        }
    }
}
