/*
 * Deletes one payroll record in the store. PreExecute builds the request context from the
 * repository's operation, request mode and date, then lets the extensions adjust the context
 * graph. DoExecute builds the business object hierarchy, runs the hierarchy hooks, deletes the
 * resource element's PersAgg and gathers the types to remove. PostExecute then clears those types
 * from the repository. The requestContext field carries the state between the phases, so they must
 * run in this order.
 */
using System;
using System.Linq;
using Torderel.Connect.Contracts.ServiceBus.Crosscut.Operations;
using Torderel.Framework.ServiceBus.Crosscut.RemoteStepExecution.Attributes;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts;
using Torderel.Pws.Lug.ConnectPlugIn.Contracts.Exceptions;
using Torderel.Pws.Lug.Wrap.CIEL;

namespace Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects
{
    [CLSCompliant(false)]
    [BusinessSubject("Torderel.Pws.Lug.ConnectPlugIn.Business.BusinessSubjects.GenericDelete")]
    public sealed class GenericDelete : LugBaseBusinessSubject
    {
        private RequestContext requestContext;

        protected override void PreExecute()
        {
            var operation = Repository.GetSingularContent<TorderelConnectOperation>();
            var requestMode = GetRequestMode(Repository.GetSingularContent<Torderel.Connect.Contracts.Parameters.Parameter>().RequestMode);
            var referenceDate = GetDateFromCustomParameter();

            requestContext = new RequestContext(StimMetadata, requestMode, referenceDate, CentralClientsList, HandleMessage);
            requestContext.ContextGraph.FillContextGraph(operation.Context);

            // The graph is copied before iterating because hooks insert, remove and replace
            // elements. Elements a hook adds are not visited, while removed ones still get their
            // hook call.
            foreach (var element in requestContext.ContextGraph.ToList())
                requestContext.ExtensionsCollection.OnCompleteContextGraph(element.DataType, Repository);
        }

        protected override void DoExecute()
        {
            requestContext.BusinessObjectHierarchy.CreatePrimaryBusinessObjectHierarchy();

            foreach (var element in requestContext.BusinessObjectHierarchy)
                requestContext.ExtensionsCollection.OnCompleteBusinessHierarchy(element.DataType);

            DeletePersAgg(requestContext);
            requestContext.GatherTypesToRemoveFromRepository();
        }

        protected override void PostExecute()
        {
            CleanRepository(requestContext.TypesToRemoveFromRepository);
        }

        public override void Rollback()
        {
        }

        private static void DeletePersAgg(RequestContext requestContext)
        {
            var resourceElement = requestContext.BusinessObjectHierarchy.GetRestResourceElement();
            // Any result other than WRAP_CIEL_OK raises a ConceptualException before the types to
            // remove are gathered.
            if (requestContext.CielMainService.Delete(resourceElement.PersAggHandle) != CIELDefines.WRAP_CIEL_OK)
                throw new ConceptualException(GeneralConstants.Messages.DeleteUnsuccessful);
        }
    }
}
