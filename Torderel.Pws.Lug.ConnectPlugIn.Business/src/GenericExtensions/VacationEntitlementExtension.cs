/*
 * Handles vacation entitlement requests like the insurance extensions: updates get an empty filter
 * id on the entitlement element, and each transfer object takes the employee's filter id as its
 * Id. Create and update requests also receive field 17245 holding the reference year.
 */
using System;
using System.Globalization;
using Torderel.Connect.Contracts;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Framework.ServiceBus;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Business;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.GenericExtensions
{
    internal sealed class VacationEntitlementExtension : BusinessObjectExtensionBase
    {
        public override Type BusinessObjectType => typeof(VacationEntitlement);

        public override void OnCompleteContextGraph(RequestContext requestContext, IRepository repository)
        {
            CompareIdFromBodyWithEmployeeId(requestContext);
            // The Employee element is kept so OnDataTransferObjectCreated can still read its
            // filter id.
            if ((requestContext.RequestMode & RequestModes.Update) != 0)
                requestContext.ContextGraph.ReplaceElementByType(BusinessObjectType, new ContextGraphElement(BusinessObjectType, string.Empty));
        }

        public override void OnDataTransferObjectCreated(RequestContext requestContext, ServiceBusObject dataTransferObject)
        {
            if (!(dataTransferObject is VacationEntitlement currentVacationEntitlement))
                return;
            // Without a non-empty Employee filter id the object is not passed to the base handler.
            var employeeId = requestContext.ContextGraph.GetElementByType(typeof(Employee))?.FilterId;
            if (string.IsNullOrEmpty(employeeId))
                return;
            currentVacationEntitlement.Id = employeeId;
            base.OnDataTransferObjectCreated(requestContext, currentVacationEntitlement);
        }

        public override void OnCompleteValueDictionary(RequestContext requestContext)
        {
            if ((requestContext.RequestMode & RequestModes.CreateOrUpdate) != 0)
            {
                // Any mode carrying a Create or Update bit qualifies. The year is written with the
                // invariant culture, so the text does not depend on the current culture.
                var reportingYear = requestContext.ReferenceDate.Year;
                requestContext.ValueDictionary.Add(17245, reportingYear.ToString(CultureInfo.InvariantCulture), "Anzeigejahr");
            }
        }
    }
}
